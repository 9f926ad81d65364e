/*
 * Gives every form and thread one shared object, reached through Instance, whose public fields
 * they read and assign directly. Only the initialisers here set values, so most fields start null,
 * false or zero until other code assigns them.
 */
using ClassLibrary.TableStructure;
using System.Collections.Generic;
using System.Speech.Synthesis;
using System.Threading;
using WindowsFormsUI2.MainForm;
using WindowsFormsUI2.MiniBoxForm;
using WindowsFormsUI2.MultiMessage;
using WindowsFormsUI2.SubScreen;
using WindowsFormsUI2.Threads;

namespace WindowsFormsUI2.common
{
    public class CommonParameters
    {
        private static CommonParameters instance;            // 声明为静态成员变量，在内存中只占用1份开销

        public static CommonParameters Instance              // 提供只读属性，获取CommonParameters的唯一一个实例
        {
            get
            {
                // The object is created on the first read of Instance, and the same one is
                // returned on every later read.
                if (instance == null)
                {
                    instance = new CommonParameters();
                }

                return instance;
            }
        }

        public MainForm.MainForm main_fm;
        /// <summary>
        /// Created along with the object, so items can be added without a null check;
        /// listNewTransDetail below is a separate list.
        /// </summary>
        public List<TransDetail> listTransDetail = new List<TransDetail>();

        public MiniBox_Head_Form minibox_head_fm;
        public string minibox_promptbox_form_display_sign;

        public DailyNews_Form dailyNewsFm;

        /// <summary>
        /// Held as text, not a number, and starts as "0".
        /// </summary>
        public string barType = "0";

        /// <summary>
        /// Unlike the transaction lists, these two start null until assigned.
        /// </summary>
        public List<ClientScreenFiles> listClientScreenFiles;
        public List<ClientScreenFiles> listShowClientScreenFiles;

        public bool isOpenGetTobaccoProductForm = false;

        public bool isOpenTobaccoCommodityCheckForm = false;

        public Thread CapPrtThread;

        public DailyLogUploadThread dailyLogUploadThread;
        public Thread showShowPriceComparisonInfoThread;

        public Thread showNewTransInfoThread;
        public Thread showUploadTransInfoThread;

        public int screenNo;

        public List<TransDetail> listNewTransDetail = new List<TransDetail>();

        public bool isShowQrCode;

        /**
         *  扫描支付相关参数
         */
        public TransDetail scanningPayTransDetail;
        /// <summary>
        /// Kept beside scanningPayTransDetail for the payment being scanned.
        /// </summary>
        public List<SubTransDetail> scanningListSubTransDetail;
        public ShowQrCode_Form showQrCodeForm;
        public Thread mainScanningPayQueryThread;

        /**
         *  副屏相关
         */
        public SubScreenMain_Form subScreenMainForm;
        /**
         *  语音相关
         */
        public SpeechSynthesizer speak;
    }
}
