/*
 * Builds a payment window: the constructor picks the prompt text and logo for the wallet and
 * stores the code text, then the Load handler centres the window and either encodes that text into
 * a QR image or shows a brief warning and closes. A shared flag in CommonParameters.Instance
 * reports whether a code was actually displayed, and one timer tick closes the window when its
 * interval runs out.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using WindowsFormsUI2.common;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.MainForm
{
    public partial class ShowQrCode_Form : FFormStyle.fForm
    {
        private string qrCodeContent = "";

        /// <summary>
        /// Channels other than "Wechat" or "aliPay" keep the designer's default prompt and logo;
        /// the logo files are read from the Images folder beside the executable.
        /// </summary>
        public ShowQrCode_Form(string payChannel, string codeContent)
        {
            InitializeComponent();

            // Cleared here and set again only after a code image is shown, so the flag stays false
            // when the content is empty.
            CommonParameters.Instance.isShowQrCode = false;

            switch (payChannel)
            {
                case "Wechat":
                    LB_Tips.Text = "请使用微信扫码付款：";
                    PB_PayMethLogo.Image = Image.FromFile(string.Format("{0}{1}{2}{3}", AppDomain.CurrentDomain.BaseDirectory, "Images\\", "wechatpaymini", ".png"));
                    break;

                case "aliPay":
                    LB_Tips.Text = "请使用支付宝扫码付款：";
                    PB_PayMethLogo.Image = Image.FromFile(string.Format("{0}{1}{2}{3}", AppDomain.CurrentDomain.BaseDirectory, "Images\\", "alipaymini", ".png"));
                    break;
            }

            qrCodeContent = codeContent;
        }

        private void ShowQrCode_Form_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;

            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            if (Screen.AllScreens.Count() >= 2)
            {
                try
                {
                    this.Top = Screen.AllScreens[CommonParameters.Instance.screenNo].WorkingArea.Top + Screen.AllScreens[CommonParameters.Instance.screenNo].WorkingArea.Height / 2 - this.Height / 2;
                    // Centres the window on the chosen screen's working area, using that
                    // screen's own origin. A bad index falls back to primary-screen centring.
                    this.Left = Screen.AllScreens[CommonParameters.Instance.screenNo].WorkingArea.Left + Screen.AllScreens[CommonParameters.Instance.screenNo].WorkingArea.Width / 2 - this.Width / 2;
                }
                catch
                {
                    Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
                    Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
                }
            }

            if (!string.IsNullOrEmpty(qrCodeContent))
            {
                QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();

                qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                qrCodeEncoder.QRCodeVersion = 0;
                qrCodeEncoder.QRCodeScale = 4;

                Bitmap bitmap = qrCodeEncoder.Encode(qrCodeContent, Encoding.UTF8);

                MemoryStream ms = new MemoryStream();
                bitmap.Save(ms, ImageFormat.Png);
                bitmap.Dispose();

                PB_QrCode.BackgroundImage = Image.FromStream(ms);

                CommonParameters.Instance.isShowQrCode = true;
            }
            else
            {
                // The warning is modal for 2000 ms, so Close runs only after it has gone.
                SmallTimerMessage_Form Mess = new SmallTimerMessage_Form(string.Format("未传入图片内容，无法生成二维码"), 2000);
                Mess.ShowDialog();
                Mess.Dispose();

                this.Close();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick closes the window only once.
            timer1.Enabled = false;

            this.Close();
        }
    }
}
