/*
 * Shows a read-only grid of candidate products and hands the one the user picks back to whichever
 * screen opened it. Each constructor binds the given list to the grid, stores the caller in its
 * own typed field and records a FormType string. The selection handler later switches on that
 * string to call the matching caller's add method. Enter on the grid reuses the double-click
 * handler, while Escape and the Cancel button close the form. On load the form is double-buffered,
 * centred on the primary screen, themed by GlobalVar.Instance.interfacestyletype and then given
 * its grid styling, in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.Entities;
using WindowsFormsUI2.MessageForm;
using ClassLibrary.TableStructure;

using WindowsFormsUI2.CommodityForm.CommodityBreak;
using WindowsFormsUI2.CommodityForm.CommodityAssembleSplit;
using WindowsFormsUI2.CommodityForm.LogisticsPurchase;
using WindowsFormsUI2.CommodityForm.LogisticsReturn;
using WindowsFormsUI2.CommodityForm.CommodityCheck;

namespace WindowsFormsUI2.MainForm
{
    public partial class FindProduct_Form : FFormStyle.fForm
    {
        /// <summary>
        /// Holds the same list the grid is bound to; every constructor replaces the empty list
        /// created here with the caller's list.
        /// </summary>
        public List<Shop_ComInfo> List_CommodityInfo = new List<Shop_ComInfo>();

        /// <summary>
        /// Only one of these caller fields, or form8, is set per instance, by the constructor that
        /// was called; the others stay null and are reached only through the FormType case that
        /// matches the one that was set.
        /// </summary>
        CommodityBreak_Form form2 = null;
        CommoditySplit_Form form3 = null;
        LogisticsPurchase_Form form4 = null;
        LogisticsReturn_Form form5 = null;
        CommodityCheck_Form form6 = null;
        TobaccoCommodityCheck_Form form7 = null;

        private MainForm form8 = null;

        /// <summary>
        /// Chooses the caller in the selection switch. The initial value matches no case, so each
        /// constructor must overwrite it with the string that matches the caller field it filled.
        /// </summary>
        string FormType = "Main";//层级类型
        /// <summary>
        /// All constructors follow the same order: InitializeComponent first so dataGridView1
        /// exists, then the caller reference, then the grid binding, then FormType.
        /// </summary>
        public FindProduct_Form(List<Shop_ComInfo> list_commodityinfo, MainForm form)
        {
            InitializeComponent();
            form8 = form;
            List_CommodityInfo = list_commodityinfo;
            dataGridView1Show(list_commodityinfo);
            FormType = "MainForm";
        }
        public FindProduct_Form(List<Shop_ComInfo> list_commodityinfo, CommodityBreak_Form form)
        {
            InitializeComponent();
            form2 = form;
            List_CommodityInfo = list_commodityinfo;
            dataGridView1Show(list_commodityinfo);
            FormType = "CommodityBreak";

        }
        /// <summary>
        /// The split caller is the only one whose add method can reject a product; see the
        /// CommoditySplit case in the selection handler.
        /// </summary>
        public FindProduct_Form(List<Shop_ComInfo> list_commodityinfo, CommoditySplit_Form form)
        {
            InitializeComponent();
            form3 = form;
            List_CommodityInfo = list_commodityinfo;
            dataGridView1Show(list_commodityinfo);
            FormType = "CommoditySplit";

        }
        public FindProduct_Form(List<Shop_ComInfo> list_commodityinfo, LogisticsPurchase_Form form)
        {
            InitializeComponent();
            form4 = form;
            List_CommodityInfo = list_commodityinfo;
            dataGridView1Show(list_commodityinfo);
            FormType = "LogisticsPurchase";

        }
        public FindProduct_Form(List<Shop_ComInfo> list_commodityinfo, LogisticsReturn_Form form)
        {
            InitializeComponent();
            form5 = form;
            List_CommodityInfo = list_commodityinfo;
            dataGridView1Show(list_commodityinfo);
            FormType = "LogisticsReturn";

        }
        public FindProduct_Form(List<Shop_ComInfo> list_commodityinfo, CommodityCheck_Form  form)
        {
            InitializeComponent();
            form6 = form;
            List_CommodityInfo = list_commodityinfo;
            dataGridView1Show(list_commodityinfo);
            FormType = "CommodityCheck";
        }
        public FindProduct_Form(List<Shop_ComInfo> list_commodityinfo, TobaccoCommodityCheck_Form form)
        {
            InitializeComponent();
            form7 = form;
            List_CommodityInfo = list_commodityinfo;
            dataGridView1Show(list_commodityinfo);
            FormType = "TobaccoCommodityCheck";
        }

        /// <summary>
        /// Builds a fresh Shop_ComInfo from the current row, passes it to the caller chosen by
        /// FormType, then closes the dialog. sender and e are never read, which lets the Enter
        /// handler call it with nulls. If there is no current row, the form still closes without
        /// passing anything.
        /// </summary>
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewRow mydgvr = null;
            Shop_ComInfo Commodityinfo = new Shop_ComInfo();

            mydgvr = dataGridView1.CurrentRow;//获得行数据
            if (mydgvr != null)
            {
                Commodityinfo.ComCode = mydgvr.Cells[0].Value.ToString();
                Commodityinfo.AccountID = mydgvr.Cells[1].Value.ToString();
                Commodityinfo.ComName = mydgvr.Cells[2].Value.ToString();
                Commodityinfo.PinYinCode = mydgvr.Cells[3].Value.ToString();
                Commodityinfo.ComCost = Convert.ToDouble(mydgvr.Cells[4].Value.ToString());
                Commodityinfo.ComPrice = Convert.ToDouble(mydgvr.Cells[5].Value.ToString());
                Commodityinfo.ComMemPrice = Convert.ToDouble(mydgvr.Cells[6].Value.ToString());
                Commodityinfo.ComType = mydgvr.Cells[7].Value.ToString();
                Commodityinfo.ComNumber = Convert.ToDouble(mydgvr.Cells[8].Value.ToString());
                Commodityinfo.ComQuality = mydgvr.Cells[9].Value.ToString();
                Commodityinfo.ComDesc = mydgvr.Cells[10].Value.ToString();
                Commodityinfo.ComPicAddr = mydgvr.Cells[11].Value.ToString();
                Commodityinfo.LastEditBy = mydgvr.Cells[12].Value.ToString();
                Commodityinfo.IsRule = mydgvr.Cells[13].Value.ToString();
                Commodityinfo.ComSize = mydgvr.Cells[14].Value.ToString();
                Commodityinfo.ComUnit = mydgvr.Cells[15].Value.ToString();
                // shortCode is read by a fixed index, so adding or reordering properties in
                // Shop_ComInfo changes which column's value lands here.
                Commodityinfo.shortCode = mydgvr.Cells[23].Value.ToString();

                switch (FormType)
                {
                    case "MainForm":
                        form8.AddList_MainTransShow(Commodityinfo);
                        break;
                    case "CommodityBreak":
                        form2.AddList_CommodityBreakShow(Commodityinfo);
                        break;
                    case "CommoditySplit":
                        // AddList_CommoditySplitShow returns false when the product has no split
                        // rule. In that case a message is shown and the method returns early, so
                        // this dialog stays open for another choice.
                        if (form3.AddList_CommoditySplitShow(Commodityinfo))
                        { }
                        else
                        {
                            SmallMessage_Form smf6 = new SmallMessage_Form("该商品不存在拆分规则，不能进行拆分！");
                            smf6.ShowDialog();
                            // Disposed by hand because a form shown with ShowDialog is not
                            // disposed when it closes.
                            smf6.Dispose();
                            return;
                        }
                        break;
                    case "LogisticsPurchase":
                        form4.AddList_LogisticsPurchaseShow(Commodityinfo);
                        break;
                    case "LogisticsReturn":
                        form5.AddList_LogisticsReturnShow(Commodityinfo);
                        break;
                    case "CommodityCheck":
                        form6.AddList_SubCommodityCheck(Commodityinfo);
                        break;
                    case "TobaccoCommodityCheck":
                        form7.AddList_SubCommodityCheck(Commodityinfo);
                        break;
                }
                mydgvr.Dispose();
            }
            // Reached for every caller except a rejected split, and also when there is no current
            // row.
            this.Close();
        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return has the same value as Keys.Enter, so this matches the Enter key.
            if (e.KeyCode == Keys.Return)
            {
                dataGridView1_MouseDoubleClick(null, null);
            }
        }

        //窗体加载
        private void FindProduct_Form_Load(object sender, EventArgs e)
        {
            set_load();
            // Centres on the primary screen's full bounds, not on the caller. For example, a
            // screen height of 1080 and a form height of 500 give Top = 540 - 250 = 290.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            // The theme is applied before listprintstyle. Where both set the same grid property,
            // such as BackgroundColor, the later listprintstyle value remains. The
            // RowsDefaultCellStyle colours set there also take precedence over the themed
            // DefaultCellStyle colours.
            this.SetInterfaceStyle();
            listprintstyle();
        }
        #region 界面展示Method
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel white frame whenever interfacestyletype is not "0". Width - 1 and
            // Height - 1 keep the right and bottom edges inside the control, because DrawRectangle
            // covers one pixel beyond the given size.
            if (GlobalVar.Instance.interfacestyletype != "0")
                e.Graphics.DrawRectangle(Pens.White, new Rectangle(0, 0, this.dataGridView1.Width - 1, this.dataGridView1.Height - 1));
        }
        //dataGridView1控件数据
        private void dataGridView1Show(List<Shop_ComInfo> list_commodityinfo)
        {
            // Binding a List<Shop_ComInfo> makes the grid generate one column per public property,
            // named after that property. Every name used below must match such a property, because
            // an unknown name gives a null column and the next member access throws.
            dataGridView1.DataSource = list_commodityinfo;
            dataGridView1.Columns["ComCode"].HeaderText = "商品编码";
            dataGridView1.Columns["AccountID"].HeaderText = "帐户ID";
            dataGridView1.Columns["ComName"].HeaderText = "商品名称";
            dataGridView1.Columns["PinYinCode"].HeaderText = "拼音码";
            dataGridView1.Columns["ComCost"].HeaderText = "商品成本";
            dataGridView1.Columns["ComPrice"].HeaderText = "商品售价";
            dataGridView1.Columns["ComMemPrice"].HeaderText = "会员价";
            dataGridView1.Columns["ComType"].HeaderText = "商品类别";
            dataGridView1.Columns["ComNumber"].HeaderText = "商品库存";
            dataGridView1.Columns["ComQuality"].HeaderText = "保质期";
            dataGridView1.Columns["ComDesc"].HeaderText = "商品描述";
            dataGridView1.Columns["ComPicAddr"].HeaderText = "图片保存地址";
            dataGridView1.Columns["LastEditBy"].HeaderText = "最后编辑";
            dataGridView1.Columns["IsRule"].HeaderText = "是否有组装规则";
            dataGridView1.Columns["ComSize"].HeaderText = "规格";
            dataGridView1.Columns["ComUnit"].HeaderText = "单位";
            dataGridView1.Columns["ComArea"].HeaderText = "产地";
            dataGridView1.Columns["shortCode"].HeaderText = "短码";

            // Hidden columns still exist and keep their index, so the selection handler can still
            // read values such as AccountID and ComCost from them.
            dataGridView1.Columns["AccountID"].Visible = false;
            dataGridView1.Columns["ComCost"].Visible = false;
            dataGridView1.Columns["ComMemPrice"].Visible = false;
            dataGridView1.Columns["ComType"].Visible = false;
            dataGridView1.Columns["ComPicAddr"].Visible = false;
            dataGridView1.Columns["IsRule"].Visible = false;
            dataGridView1.Columns["TableInfo"].Visible = false;
            dataGridView1.Columns["LastEditTime"].Visible = false;
            dataGridView1.Columns["LastEditTimeString"].Visible = false;
            dataGridView1.Columns["ShopID"].Visible = false;
            dataGridView1.Columns["CID"].Visible = false;
            dataGridView1.Columns["CreateTime"].Visible = false;
            dataGridView1.Columns["CreateTimeString"].Visible = false;
            dataGridView1.Columns["ComNumber"].Visible = false;
            dataGridView1.Columns["LastEditBy"].Visible = false;

            // DisplayIndex only reorders what the user sees; Columns[i] and Cells[i] keep the
            // binding order.
            dataGridView1.Columns["shortCode"].DisplayIndex = 0;
            dataGridView1.Columns["ComCode"].DisplayIndex = 1;
            dataGridView1.Columns["ComName"].DisplayIndex = 2;
            dataGridView1.Columns["ComUnit"].DisplayIndex = 3;
            dataGridView1.Columns["PinYinCode"].DisplayIndex = 4;
            dataGridView1.Columns["ComPrice"].DisplayIndex = 5;
            dataGridView1.Columns["ComQuality"].DisplayIndex = 6;
            dataGridView1.Columns["ComDesc"].DisplayIndex = 7;
            dataGridView1.Columns["ComSize"].DisplayIndex = 8;
            dataGridView1.Columns["ComArea"].DisplayIndex = 9;

            // Selecting the first cell gives the grid a current row, so Enter works without a
            // click. This requires the list to hold at least one product.
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
            dataGridView1.ReadOnly = true;
        }
        /// <summary>
        /// Runs during Load after the theme. The header height mode is assigned several times here;
        /// the last assignment, DisableResizing, is the one in force.
        /// </summary>
        private void listprintstyle()
        {
            /** 显示样式设置 **/
            //列头模式  
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.ShowCellToolTips = true;
            //背景色  
            this.dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");
            this.dataGridView1.GridColor = ColorTranslator.FromHtml("#FFFFFF");
            this.dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F4F6F1");

            //字体及前景色
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 12, System.Drawing.FontStyle.Bold);
            this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#333333");
            this.dataGridView1.RowsDefaultCellStyle.Font = new Font("微软雅黑", 12, System.Drawing.FontStyle.Regular);
            this.dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");

            //边框  
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // 设置列宽
            this.dataGridView1.Columns["ComCode"].Width = 180;
            this.dataGridView1.Columns["ComName"].Width = 200;

            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // Replaces the row template height of 28 set in the designer; the template only shapes
            // rows the grid creates from it.
            this.dataGridView1.RowTemplate.Height = 75;//每行高度
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//禁止调整列头大小
            //列头居中
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                this.dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            //单元格居中
            this.dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }
        #endregion

        #region 窗体基本方法
        //创建一个兼容双缓冲方法
        protected override CreateParams CreateParams
        {
            get
            {
                // The base flags are kept and one extended-style bit is OR'd in. This getter runs
                // whenever the window handle is created, so the bit is present from the first
                // paint.
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;// 用双缓冲绘制窗口的所有子控件
                return cp;
            }
        }
        /// <summary>
        /// Turns on double buffering for the form itself and, through DoubleBuffer, for its child
        /// controls. Any exception is swallowed, which ends the pass at that point and leaves the
        /// remaining controls unchanged.
        /// </summary>
        private void set_load()
        {
            //双缓冲控制
            try
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                DoubleBuffer(this);
            }
            catch { }                        
        }
        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection with NonPublic.
        /// Types are matched by exact name, so a subclass such as a custom button is skipped.
        /// Panels, split containers, tab controls and tab pages are walked recursively so nested
        /// controls are reached.
        /// </summary>
        private void DoubleBuffer(Control control)
        {
            foreach (Control c in control.Controls)
            {
                Type t = c.GetType();
                if (t.Name.Equals("Button") ||
                   t.Name.Equals("TextBox") ||
                   t.Name.Equals("Label") ||
                   t.Name.Equals("DateTimePicker") ||
                   t.Name.Equals("Panel") ||
                   t.Name.Equals("DataGridView") ||
                   t.Name.Equals("SplitterPanel") ||
                   t.Name.Equals("TabControl") ||
                   t.Name.Equals("Label") ||
                   t.Name.Equals("SplitContainer"))
                {
                    t.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(c, true, null);
                    if (t.Name.Equals("Panel") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("SplitContainer"))
                        DoubleBuffer(c);
                }
                else if (t.Name.Equals("TabPage"))
                    DoubleBuffer(c);
            }
        }
        
        private void SetInterfaceStyle()
        {
            // "0" keeps the designer colours. "1" and "2" repaint the form, its title-bar boxes,
            // both labels, the Cancel button and the grid in black or blue with white text. Any
            // other value leaves everything unchanged.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "0":
                    return;
                case "1":
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Black;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Black;
                    this.MiniBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    label7.ForeColor = Color.White;
                    BT_Cancel.BackColor = Color.Black;
                    BT_Cancel.ForeColor = Color.White;
                    dataGridView1.BackgroundColor = Color.Black;
                    dataGridView1.ForeColor = Color.Black;
                    dataGridView1.EnableHeadersVisualStyles = false;
                    dataGridView1.DefaultCellStyle.BackColor = Color.Black;
                    dataGridView1.DefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Black;
                    dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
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
                    label1.ForeColor = Color.White;
                    label7.ForeColor = Color.White;
                    BT_Cancel.BackColor = Color.Blue;
                    BT_Cancel.ForeColor = Color.White;
                    dataGridView1.BackgroundColor = Color.Blue;
                    dataGridView1.ForeColor = Color.Blue;
                    dataGridView1.EnableHeadersVisualStyles = false;
                    dataGridView1.DefaultCellStyle.BackColor = Color.Blue;
                    dataGridView1.DefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue;
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Blue;
                    dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                    break;

            }
        }
        #endregion

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Focus is moved in Shown rather than Load because a control must be visible to take
        /// focus. This sends Enter and the arrow keys straight to the grid.
        /// </summary>
        private void FindProduct_Form_Shown(object sender, EventArgs e)
        {
            dataGridView1.Focus();
        }
        private void FindProduct_Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled is set so the key goes no further, then the form closes by the same path as
            // the Cancel button.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                e.Handled = true;
                this.BT_Cancel_Click(sender, e);
            }
        }
    }
}
