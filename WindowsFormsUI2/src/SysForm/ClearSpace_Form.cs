/*
 * Offers three checkboxes for clearing logs, temporary files and leftover data. The button handler
 * runs the call for each checked box in that fixed order and then shows a completion notice. If
 * nothing is checked, it shows a notice and returns without calling anything.
 */
using ClassLibrary;
using ClassLibrary.Entities;
using ClientBusinessBLL;
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.Properties;

namespace WindowsFormsUI2.SysForm
{
    public partial class ClearSpace_Form : FFormStyle.fForm
    {
        public ClearSpace_Form()
        {
            InitializeComponent();
        }


        //清理空间值
        private void BT_ClearSpace_Click(object sender, EventArgs e)
        {
            //判断是否选定任何选项
            if(CheckBox_ClearLog.Checked==false && CheckBox_ClearTempFile.Checked==false && CheckBox_ClearRedundantData.Checked==false)
            {
                SmallTimerMessage_Form MF = new SmallTimerMessage_Form("您未选定任何清除内容！", 1000);
                MF.ShowDialog();
                MF.Dispose();
                return;
            }

            // Each branch is independent, so any combination of boxes runs its calls one after
            // another. The log box starts checked by the designer.
            if (CheckBox_ClearLog.Checked == true)
            {
                DailyLogManager.clearOldLog(DateTime.Now, 1);
            }
            if (CheckBox_ClearTempFile.Checked == true)
            {
                SysManager.clearTempFile();
            }
            if (CheckBox_ClearRedundantData.Checked == true)
            {
                SysManager.clearDataFile();
            }

            SmallTimerMessage_Form MF2 = new SmallTimerMessage_Form("清理完成！", 1000);
            MF2.ShowDialog();
            MF2.Dispose();
        }





        //加载界面
        private void ClearSpace_Form_Load(object sender, EventArgs e)
        {
            // Centres on the primary screen's full bounds: a form 400 high on a 1080-pixel screen
            // gets Top 540 - 200 = 340.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }


    }
}
