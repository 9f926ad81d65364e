/*
 * Shows what was captured under one transaction number. The constructor puts the number in its
 * box, looks up the captured records for it and writes their codes one per line. The Load handler
 * then centres the window on the primary screen and recolours it from the global style setting.
 */
using ClientBusinessBLL.CaptureInfo;
using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsUI2.MiniBoxForm
{
    public partial class MiniBox_LstCapData_Form : FFormStyle.fForm
    {
        /// <summary>
        /// Only the values "1" (black) and "2" (blue) change anything; any other value keeps the
        /// designer colours.
        /// </summary>
        private void SetInterfaceStyle()
        {
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":         //纯黑色风格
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
                    this.label3.ForeColor = Color.White;
                    this.TB_TransCode.ForeColor = Color.White;
                    this.TB_TransCode.BackColor = Color.Black;
                    this.TB_CapComCode.ForeColor = Color.White;
                    this.TB_CapComCode.BackColor = Color.Black;
                    this.TB_PrintText.ForeColor = Color.White;
                    this.TB_PrintText.BackColor = Color.Black;
                    break;
                case "2":         //蓝色风格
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
                    this.label3.ForeColor = Color.White;
                    this.TB_TransCode.ForeColor = Color.White;
                    this.TB_TransCode.BackColor = Color.Blue;
                    this.TB_CapComCode.ForeColor = Color.White;
                    this.TB_CapComCode.BackColor = Color.Blue;
                    this.TB_PrintText.ForeColor = Color.White;
                    this.TB_PrintText.BackColor = Color.Blue;
                    break;
            }
        }

        /// <summary>
        /// Filled once in the constructor from the lookup by transaction number, which is checked
        /// for null and for being empty before use.
        /// </summary>
        List<ComCodeCap> List_ComCodeCap = null;
        public MiniBox_LstCapData_Form(string transcode)
        {
            InitializeComponent();
            TB_TransCode.Text = transcode;
            List_ComCodeCap = CapComCodeManager.GetComCodeCapByTransCode(transcode);
            // A null or empty result leaves the codes box empty instead of failing.
            if (List_ComCodeCap != null && List_ComCodeCap.Count>0)
            {
                for (int i = 0; i < List_ComCodeCap.Count; i++)
                {
                    // Each code is followed by CRLF, so codes "A" and "B" give "A\r\nB\r\n", with
                    // a blank last line.
                    TB_CapComCode.Text = TB_CapComCode.Text + List_ComCodeCap[i].CapComCode + "\r\n";
                }
            }

        }

        private void MiniBox_LstCapData_Form_Load(object sender, EventArgs e)
        {
            // Integer halves of the screen and form sizes: a 1080-pixel-high screen and a
            // 440-pixel form give Top = 540 - 220 = 320. Only the primary screen is used.
            this.Top = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2) - (this.Height / 2);
            this.Left = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2) - (this.Width / 2);
            // Runs after InitializeComponent, so these colours replace the designer's white box
            // backgrounds.
            SetInterfaceStyle();
        }
    }
}
