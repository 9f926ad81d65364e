/*
 * Sets up the side-screen sales list when it loads: it styles the grid, then makes the form a
 * strip a quarter of the screen wide and the full screen high, placed against the right edge of
 * one screen. The grid and the total label are then fitted inside that strip.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;


namespace WindowsFormsUI2.SubScreen {
    public partial class SubScreenMain_Form : FFormStyle.fForm {
        public SubScreenMain_Form() {
            InitializeComponent();
        }
        #region subscreenform 界面加载
        private void SubScreenMain_Form_Load(object sender, EventArgs e) {

            listprintstyle();   //subscreenform界面样式控制

            #region subscreen 适配屏幕

            // The width and left edge together put the strip flush right, e.g. a primary screen
            // 1920 wide gives Width 480 and Left 1920 - 480 = 1440.
            this.Width = Screen.PrimaryScreen.Bounds.Width / 4;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            this.Top = 0;
            this.Left = Screen.PrimaryScreen.Bounds.Width - this.Width;
            // With two or more screens, the index in CommonParameters.screenNo picks the screen
            // and its working area is used. An index past the end of Screen.AllScreens throws, and
            // the catch goes back to the primary-screen layout.
            if (Screen.AllScreens.Count() >= 2) {
                try {
                    this.Width = Screen.AllScreens[WindowsFormsUI2.common.CommonParameters.Instance.screenNo].WorkingArea.Width / 4;
                    this.Height = Screen.AllScreens[WindowsFormsUI2.common.CommonParameters.Instance.screenNo].WorkingArea.Height;
                    this.Top = Screen.AllScreens[WindowsFormsUI2.common.CommonParameters.Instance.screenNo].WorkingArea.Top;
                    this.Left = Screen.AllScreens[WindowsFormsUI2.common.CommonParameters.Instance.screenNo].WorkingArea.Right - this.Width;
                }
                catch {
                    this.Width = Screen.PrimaryScreen.Bounds.Width / 4;
                    this.Height = Screen.PrimaryScreen.Bounds.Height;
                    this.Top = 0;
                    this.Left = Screen.PrimaryScreen.Bounds.Width - this.Width;
                }
            }
            #endregion


            //添加LB_TotalPrice偏移量
            listPrint.Width = this.Width - 4;
            // This leaves 120 pixels under the grid for the total label, e.g. a form 1080 high
            // gives a grid 960 high.
            listPrint.Height = this.Height - 120;



            listPrint.Location = new System.Drawing.Point(2, listPrint.Location.Y);
            // The label sits 2 pixels below the bottom of the grid, so it moves whenever the
            // grid's height changes.
            LB_TotalPrice.Location = new System.Drawing.Point(2, listPrint.Location.Y + listPrint.Height + 2);
        }
        #endregion






    }
}
