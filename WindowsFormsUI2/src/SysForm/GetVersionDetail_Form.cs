/*
 * 版本说明：显示本机安装版本（GlobalVar.currentClientSoftwareVersion，登录界面启动时从 ClientUpdateDB 读取）
 * 的软件名称、版本号、发布时间和版本描述（没有详细描述时用主要描述）。由“关于”窗口打开。
 */
using System;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.UpdateTables;

namespace WindowsFormsUI2.SysForm
{
    public partial class GetVersionDetail_Form : FFormStyle.fForm
    {
        public GetVersionDetail_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If no installed version was loaded, the form closes itself here and returns before any
        /// label is filled.
        /// </summary>
        private void GetVersionDetail_Form_Load(object sender, EventArgs e)
        {
            ClientSoftwareVersion version = GlobalVar.Instance.currentClientSoftwareVersion;
            if (version == null)
            {
                this.Close();
                return;
            }

            LB_SysName.Text = version.softwareName;
            LB_SysVersion.Text = String.Format("{0}.{1}.{2}.{3}", version.majorNumber, version.secondaryNumber, version.internalNumber, version.reviseNumber);
            // Only the date part is shown, as year-month-day with no time.
            LB_PublicTime.Text = version.publicTimeString.ToString("yyyy-MM-dd");
            string description = string.IsNullOrEmpty(version.detailedDescription) ? version.mainDescription : version.detailedDescription;
            // Line endings are first folded to "\n" and then widened to "\r\n", so mixed or
            // "\n"-only text shows as separate lines in the TextBox and existing "\r\n" pairs are
            // not doubled; a null description shows as empty.
            TB_Description.Text = (description ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");

            // Centres the form on the full primary screen bounds, e.g. a screen height of 1080 and
            // a form height of 400 give Top 340.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
