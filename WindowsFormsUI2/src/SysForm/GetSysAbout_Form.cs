/*
 * Shows the software name and four-part version read from the shared GlobalVar.Instance, centres
 * itself on the primary screen, and recolours itself from the global interface style setting. All
 * of this happens in the Load handler. It reads the version once and closes the form early when no
 * version object is set, so styling is skipped then too. The version-notes button opens
 * GetVersionDetail_Form modally and disposes it after it closes; the close button just closes this
 * form.
 */
using ClientBusinessBLL;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.Properties;

namespace WindowsFormsUI2.SysForm
{
    public partial class GetSysAbout_Form : FFormStyle.fForm
    {
        public GetSysAbout_Form()
        {
            InitializeComponent();

            
        }




        //加载页面
        private void GetSysAbout_Form_Load(object sender, EventArgs e)
        {
            // A null version object means there is nothing to show, so the form closes at once and
            // the later label, position and style steps never run.
            if (ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion == null)
            {
                this.Close();
                return;
            }

            LB_SysName.Text = ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion.softwareName;
            LB_SysVersion.Text = String.Format("{0}.{1}.{2}.{3}", ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion.majorNumber,
                                         ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion.secondaryNumber,
                                         ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion.internalNumber,
                                         ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion.reviseNumber);

            // Centring uses the form's own size; a form 400 high on a 1080-pixel screen gets Top
            // 540 - 200 = 340.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            //设置样式
            SetInterfaceStyle();
        }

        //设置样式
        private void SetInterfaceStyle()
        {
            
            string note = ClassLibrary.Entities.GlobalVar.Instance.interfacestyletype;
            // Only "1" (black) and "2" (blue) change anything. Both set the window, title and
            // caption boxes to the theme colour and all text to white. Any other value, null
            // included, falls to default and keeps the designer colours.
            switch (note)
            {
                case "1":
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Black;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Black;
                    this.MiniBoxForeColor = Color.White;

                    this.label1.ForeColor = Color.White;
                    this.label2.ForeColor = Color.White;
                    this.LB_SysName.ForeColor = Color.White;
                    this.LB_SysVersion.ForeColor = Color.White;
                    this.BT_GetUserAgreement.BackColor = Color.Black;
                    this.BT_GetUserAgreement.ForeColor = Color.White;
                    this.BT_Close.BackColor = Color.Black;
                    this.BT_Close.ForeColor = Color.White;
                    break;
                case "2":

                    this.BackColor = Color.Blue;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Blue;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Blue;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Blue;
                    this.MiniBoxForeColor = Color.White;

                    this.label1.ForeColor = Color.White;
                    this.label2.ForeColor = Color.White;
                    this.LB_SysName.ForeColor = Color.White;
                    this.LB_SysVersion.ForeColor = Color.White;
                    this.BT_GetUserAgreement.BackColor = Color.Blue;
                    this.BT_GetUserAgreement.ForeColor = Color.White;
                    this.BT_Close.BackColor = Color.Blue;
                    this.BT_Close.ForeColor = Color.White;

                    break;
                default:
                    break;
            }

        }


        //关闭界面
        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //获取用户协议
        private void BT_GetUserAgreement_Click(object sender, EventArgs e)
        {

        }

        private void BT_GetVersionDetail_Click(object sender, EventArgs e)
        {
            GetVersionDetail_Form gvd = new GetVersionDetail_Form();
            // ShowDialog blocks until the notes window closes. A modal form is not disposed on
            // close, so Dispose here frees it.
            gvd.ShowDialog();
            gvd.Dispose();
            return;
        }
    }
}
