/*
 * Builds one incoming-goods order as a list of line items that is also the grid's data source, so
 * a grid row index is always the index of the same item in the list. Enter in the search box looks
 * a product up through several lookups and appends a line for it, either directly or through a
 * modal picker that gets this form. Every change then rebinds the grid with dataGridView1Show and
 * recomputes the total with SetTotalCost, in that order. Commit opens a remark dialog, reads the
 * public ifcommit and logisticsPurchaseRemark fields after it closes, saves the order and starts
 * the stock update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.HotKey;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.Other;
using ClientBusinessBLL.Utilities;
using FFormStyle;
using WindowsFormsUI2.MainForm;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.CommodityForm.LogisticsPurchase
{
    /// <summary>
    ///     进货单录入form
    /// </summary>
    public class LogisticsPurchase_Form : fForm
    {
        /// <summary>
        ///     录入
        /// </summary>
        private List<SubLogisticsPurchaseShow> _List_LogisticsPurchaseShow = new List<SubLogisticsPurchaseShow>();

        /// <summary>
        ///     商品合计价格
        /// </summary>
        private double comcosttotal;

        /// <summary>
        ///     是否提交
        /// </summary>
        public bool ifcommit;

        /// <summary>
        /// Remark text saved on the order; this class never writes it, it only reads it in
        /// BT_Commit_Click after the remark dialog closes.
        /// </summary>
        public string logisticsPurchaseRemark = "";
        /// <summary>
        /// Filled by reference from CommodityManager.getSupplier in Load; the supplier picker is
        /// opened only when this holds at least one entry.
        /// </summary>
        public List<Supplier> listSupplier;

        private IContainer components;
        private DataGridView dataGridView1;
        private Label label1;
        private TextBox TB_FindCom;
        private Button BT_DeleteRow;
        private Label LB_ComCostTotal;
        private Button BT_Commit;


        /// <summary>
        /// InitializeComponent must run first because set_load walks the Controls collection it
        /// fills; setminsize sets Width and Height before Load, which sizes the grid from them.
        /// </summary>
        public LogisticsPurchase_Form()
        {
            InitializeComponent();
            setminsize();
            set_load();
        }

        #region 最小显示分辨率

        /// <summary>
        /// Makes the form as large as the primary screen's full bounds, taskbar area included, so
        /// the grid size in Load is worked out from that size.
        /// </summary>
        private void setminsize() //设置窗口尺寸为屏幕尺寸
        {
            Width = Screen.PrimaryScreen.Bounds.Width;
            Height = Screen.PrimaryScreen.Bounds.Height;
        }

        #endregion

        #region 打开这个页面就设置为双缓冲

        /// <summary>
        /// Walks the control tree and sets the non-public DoubleBuffered property on each matching
        /// control through reflection, because that property cannot be set from outside the control
        /// class.
        /// </summary>
        private void DoubleBuffer(Control control)
        {
            // Only direct children are visited on each call; deeper levels are reached only
            // through the recursive calls below.
            foreach (Control c in control.Controls)
            {
                // Matching is on the exact runtime type name, so a subclass of Button or Panel has
                // a different Name and is skipped.
                Type t = c.GetType();
                // A type listed here that has no such property makes GetProperty return null, and
                // the SetValue call then throws; set_load's empty catch ends the whole walk at
                // that point.
                if (t.Name.Equals("Button") || t.Name.Equals("TextBox") || t.Name.Equals("Label")
                    || t.Name.Equals("DateTimePicker") || t.Name.Equals("Panel") || t.Name.Equals("DataGridView")
                    || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") ||
                    t.Name.Equals("Label") || t.Name.Equals("SplitContainer"))
                {
                    t.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance)
                        .SetValue(c, true, null);
                    // Only container types are recursed into; a Button or TextBox gets buffering
                    // but its children are not visited.
                    if (t.Name.Equals("Panel") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") ||
                        t.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(c);
                    }
                }
                else if (t.Name.Equals("TabPage"))
                {
                    // Tab pages are not buffered themselves, but their children are still visited.
                    DoubleBuffer(c);
                }
            }
        }

        /// <summary>
        /// Turns on double buffering for the form and every matching child control during
        /// construction. Any exception stops the remaining steps silently and the form opens
        /// anyway.
        /// </summary>
        private void set_load()
        {
            try
            {
                // The form's own DoubleBuffered and the three style flags are set on the form
                // directly, because the reflection walk only touches child controls.
                DoubleBuffered = true;
                //下面的也一起设置
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                // Runs last, so the form's own settings are already in place if the walk throws
                // partway through.
                DoubleBuffer(this);
            }
            catch
            {
            }
        }

        #endregion

        #region 在这里加入自己定义的函数

        /// <summary>
        ///     为供货商ID赋值
        /// </summary>
        /// <param name="supplier"></param>
        public void SetSupplier(Supplier supplier)
        {
            // The supplier lands on the line at the grid's current row, which matches the list
            // index because the list is the data source; with no current row nothing changes.
            if (dataGridView1.CurrentRow != null)
            {
                // Only the item in the list is changed here; the grid shows the new supplier name
                // only after the next dataGridView1Show rebind.
                _List_LogisticsPurchaseShow[dataGridView1.CurrentRow.Index].supplierId = supplier.id;
                //供货商名称显示
                _List_LogisticsPurchaseShow[dataGridView1.CurrentRow.Index].supplierName = supplier.supplierName;
            }
        }


        /// <summary>
        ///     将扫描获得的商品信息添加到list
        /// </summary>
        /// <param name="commodityinfo"></param>
        public void AddList_LogisticsPurchaseShow(Shop_ComInfo commodityinfo)
        {
            // The reset replaces the list instead of leaving it null, so this guard only matters
            // if something else set the field to null.
            if (_List_LogisticsPurchaseShow == null)
            {
                _List_LogisticsPurchaseShow = new List<SubLogisticsPurchaseShow>();
            }
            // A new line is always appended, even when the same product code is already in the
            // list, so scanning one product twice gives two rows of quantity 1.
            var slps = new SubLogisticsPurchaseShow();
            slps.accountId = GlobalVar.Instance.accountid;
            slps.comCode = commodityinfo.ComCode;
            // A new line starts at quantity 1 with the product's stored cost as both unit price
            // and subtotal; for example ComCost 3.5 gives 1 × 3.5 = 3.5.
            slps.purchaseNum = 1;
            slps.purchaseCost = commodityinfo.ComCost;
            slps.purchaseCostTotal = commodityinfo.ComCost;
            // Supplier ID and name start empty; they are filled later through SetSupplier when the
            // user clicks the supplier column.
            slps.supplierId = "";

            slps.comName = commodityinfo.ComName;
            slps.comUnit = commodityinfo.ComUnit;
            slps.comSize = commodityinfo.ComSize;
            slps.supplierName = "";
            // Only the list changes here; callers must call dataGridView1Show and SetTotalCost
            // afterwards to show the row and update the total.
            _List_LogisticsPurchaseShow.Add(slps);
        }


        /// <summary>
        ///     商品信息显示
        /// </summary>
        private void dataGridView1Show(int selectedRowIndex = -1)
        {
            // Clearing DataSource before rebinding makes the grid read the list again, since a
            // plain List<T> sends no change notifications to a bound grid.
            dataGridView1.DataSource = null;
            // The delete button stays hidden when the list is empty and is shown again only at the
            // end of a successful rebind.
            BT_DeleteRow.Visible = false;
            // With an empty list the grid stays unbound, so it has no columns and the name lookups
            // below would find nothing.
            if (_List_LogisticsPurchaseShow.Count > 0)
            {
                // Columns are generated from the item type's public properties each time, so their
                // headers, widths and order have to be set again after every rebind.
                dataGridView1.DataSource = _List_LogisticsPurchaseShow;
                dataGridView1.Columns["id"].HeaderText = "ID";
                dataGridView1.Columns["accountId"].HeaderText = "账户ID";
                dataGridView1.Columns["parId"].HeaderText = "主单ID";
                dataGridView1.Columns["comCode"].HeaderText = "商品编码";
                dataGridView1.Columns["purchaseNum"].HeaderText = "进货数量";
                dataGridView1.Columns["purchaseCost"].HeaderText = "进货单价";
                dataGridView1.Columns["purchaseCostTotal"].HeaderText = "进货小计";
                dataGridView1.Columns["supplierId"].HeaderText = "供货商ID";
                //显示商品名称
                dataGridView1.Columns["comName"].HeaderText = "商品名称";
                //显示单位
                dataGridView1.Columns["comUnit"].HeaderText = "单位";
                //显示规格
                dataGridView1.Columns["comSize"].HeaderText = "规格";
                dataGridView1.Columns["supplierName"].HeaderText = "供货商";
                // The ID-type columns stay bound but hidden, so their values stay on the items and
                // are saved with the order.
                dataGridView1.Columns["id"].Visible = false;
                dataGridView1.Columns["accountId"].Visible = false;
                dataGridView1.Columns["parId"].Visible = false;
                dataGridView1.Columns["supplierId"].Visible = false;
                dataGridView1.Columns["comCode"].Width = 240;
                dataGridView1.Columns["comName"].Width = 240;
                dataGridView1.Columns["comUnit"].Width = 120;

                dataGridView1.Columns["comSize"].Width = 120;
                dataGridView1.Columns["purchaseCost"].Width = 120;
                dataGridView1.Columns["purchaseNum"].Width = 120;
          
                dataGridView1.Columns["purchaseCostTotal"].Width = 160;


                dataGridView1.Columns["supplierName"].Width = 200;

                dataGridView1.Columns["purchaseCost"].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["purchaseNum"].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["purchaseCostTotal"].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;
                // DisplayIndex only changes the on-screen order; Index, which the checks below and
                // the edit handlers use, keeps the generated order.
                dataGridView1.Columns["comCode"].DisplayIndex = 0;
                dataGridView1.Columns["comName"].DisplayIndex = 1;
                dataGridView1.Columns["comUnit"].DisplayIndex = 2;
                dataGridView1.Columns["comSize"].DisplayIndex = 3;
                dataGridView1.Columns["purchaseCost"].DisplayIndex = 4;
                dataGridView1.Columns["supplierName"].DisplayIndex = 5;
                dataGridView1.Columns["purchaseNum"].DisplayIndex = 6;
                dataGridView1.Columns["purchaseCostTotal"].DisplayIndex = 7;
                // The grid as a whole is made editable here, undoing the ReadOnly set in
                // listprintstyle, and then every column except Index 8 and 9 is locked again.
                dataGridView1.ReadOnly = false;
                foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
                {
                    // Index 8 and 9 are the columns that CellValueChanged reads as quantity and
                    // unit cost, so they are the only cells the user can type into.
                    dgvc.ReadOnly = dgvc.Index != 8 && dgvc.Index != 9; // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                }
                // The default of -1 moves the cursor to the last row, which is the line just
                // appended; a given index keeps the cursor on that row instead.
                if (selectedRowIndex == -1)
                {
                    // Column Index 8 is the cell CellValueChanged handles as quantity, so after
                    // every add the cursor sits in the new line's quantity cell.
                    dataGridView1.CurrentCell = dataGridView1.Rows[_List_LogisticsPurchaseShow.Count - 1].Cells[8];
                }
                else
                {
                    // The caller must pass an index smaller than the list's Count, or the row
                    // lookup throws.
                    dataGridView1.CurrentCell = dataGridView1.Rows[selectedRowIndex].Cells[8];
                }
                dataGridView1.CurrentRow.Selected = true;
                // Passing true selects the cell's text, so typing replaces the quantity instead of
                // being added to it.
                dataGridView1.BeginEdit(true); //直接定位到数量
                BT_DeleteRow.Visible = true;
            }
        }


        /// <summary>
        /// Recomputes the order total from scratch on each call, so it stays right after adds,
        /// deletes and edits as long as it is called after each of them.
        /// </summary>
        private void SetTotalCost()
        {
            // Starting from zero each time means an empty list gives a total of 0.00.
            comcosttotal = 0;
            foreach (SubLogisticsPurchaseShow slps in _List_LogisticsPurchaseShow)
            {
                // Rounding after each addition keeps the sum to two decimals; for example
                // subtotals 3.5 and 12.25 give 3.5 and then 15.75.
                comcosttotal = Math.Round(comcosttotal + slps.purchaseCostTotal, 2);
            }
            // The "f2" format always shows two decimals, so 15.75 appears as ￥15.75 and 3.5 as
            // ￥3.50.
            LB_ComCostTotal.Text = "总进货金额：￥" + comcosttotal.ToString("f2");
        }

        /// <summary>
        /// Clears the order back to an empty state without closing the form; BT_DeleteRow_Click
        /// calls it when no row is current.
        /// </summary>
        private void LogisticsPurchase_FormReSet()
        {
            // The grid is unbound before the list is replaced, so it never shows the old list.
            dataGridView1.DataSource = null;
            BT_DeleteRow.Visible = false;
            TB_FindCom.Text = "";
            LB_ComCostTotal.Text = "总进货金额：￥0.00";
            comcosttotal = 0;
            // A new list object is created instead of clearing the old one, so the grid stays
            // unbound until the next dataGridView1Show.
            _List_LogisticsPurchaseShow = new List<SubLogisticsPurchaseShow>();
            TB_FindCom.Focus();
        }

        #endregion

        //随主界面显示一起设置背景色
        private void SetInterfaceStyle()
        {
            // Only the theme values "1" (black) and "2" (blue) change colors; any other value
            // keeps the designer colors.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                // Load calls listprintstyle after this method, so that method's grid background,
                // row background and header text colors replace the ones set here.
                case "1":
                    BackColor = Color.Black;
                    TitleColor = Color.White;
                    CloseBoxBackColor = Color.Black;
                    CloseBoxForeColor = Color.White;
                    MaxiBoxBackColor = Color.Black;
                    MaxiBoxForeColor = Color.White;
                    MiniBoxBackColor = Color.Black;
                    MiniBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    LB_ComCostTotal.ForeColor = Color.White;
                    TB_FindCom.ForeColor = Color.White;
                    TB_FindCom.BackColor = Color.Black;
                    BT_DeleteRow.BackColor = Color.Black;
                    BT_DeleteRow.ForeColor = Color.White;
                    BT_Commit.BackColor = Color.Black;
                    BT_Commit.ForeColor = Color.White;
                   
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
                // The blue theme sets the same properties as the black one, with blue in place of
                // black.
                case "2":
                    BackColor = Color.Blue;
                    TitleColor = Color.White;
                    CloseBoxBackColor = Color.Blue;
                    CloseBoxForeColor = Color.White;
                    MaxiBoxBackColor = Color.Blue;
                    MaxiBoxForeColor = Color.White;
                    MiniBoxBackColor = Color.Blue;
                    MiniBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    LB_ComCostTotal.ForeColor = Color.White;
                    TB_FindCom.ForeColor = Color.White;

                    TB_FindCom.BackColor = Color.Blue;

                    BT_DeleteRow.BackColor = Color.Blue;
                    BT_DeleteRow.ForeColor = Color.White;
                    BT_Commit.BackColor = Color.Blue;
                    BT_Commit.ForeColor = Color.White;
                    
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


        

        /// <summary>
        /// Fits the layout to the window size, applies the theme and the grid style, then loads
        /// suppliers; the form closes if suppliers cannot be loaded.
        /// </summary>
        private void LogisticsPurchase_Form_Load(object sender, EventArgs e)
        {
            // The grid is 20 pixels narrower than the form and leaves 260 pixels at the bottom for
            // the search box, total and buttons.
            dataGridView1.Width = Width - 20;
            dataGridView1.Height = Height-260;
            // Theme first and grid style second; this order decides which colors stay on the grid.
            SetInterfaceStyle();
            // listprintstyle runs while the grid is still unbound, so its grid-wide settings apply
            // to every column generated later.
            listprintstyle();

            // Y is the grid's bottom edge; for example a grid at Y 40 that is 628 tall gives Y =
            // 668, so the label goes to 678 and the search box to 709.
            var Y = dataGridView1.Location.Y + dataGridView1.Height;
            // The delete button is placed inside the grid's lower right corner, aligned to its
            // right and bottom edges.
            BT_DeleteRow.Location =
                new Point(dataGridView1.Location.X + dataGridView1.Width - BT_DeleteRow.Width, Y - BT_DeleteRow.Height);

            label1.Location = new Point(label1.Location.X, Y + 10);
            LB_ComCostTotal.Location = new Point(LB_ComCostTotal.Location.X, Y + 10);
            TB_FindCom.Location = new Point(TB_FindCom.Location.X, Y + 41);
            BT_Commit.Location = new Point(BT_Commit.Location.X, Y + 10);
            TB_FindCom.Focus();
            // listSupplier is filled through the out argument; a false return means the supplier
            // list cannot be trusted, so the screen does not stay open.
            if (!CommodityManager.getSupplier(GlobalVar.Instance.accountid, out listSupplier))
            {
                var smallMessageForm = new SmallMessage_Form("获取供货商信息失败！");
                smallMessageForm.ShowDialog();
                smallMessageForm.Dispose();
                // Closing from inside Load ends the form right after the message dialog is closed.
                Close();
            }
        }

        /// <summary>
        /// Sets the grid's fonts, colors, borders and sizing once at load; each later rebind
        /// creates columns that inherit these grid-wide styles.
        /// </summary>
        private void listprintstyle()
        {
            // This turns on the row headers that the designer had turned off.
            dataGridView1.RowHeadersVisible = true;

            //禁用标题的视觉样式
            dataGridView1.EnableHeadersVisualStyles = false;
            //获取或设置列标题行的内容被截断时，是否调整其高度以显示被截断内容。
            //关闭换行
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //单元格提示：起到提醒的作用。
            dataGridView1.ShowCellToolTips = true;

            // Grid background, line color and row colors are set here after SetInterfaceStyle, so
            // these colors win over the theme for those properties.
            dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2"); //设置dataGridView背景色为浅灰色
            dataGridView1.GridColor = ColorTranslator.FromHtml("#D2E1ED"); //设置dataGridView表格颜色为淡蓝色
            dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED"); //单数行行的颜色设置为淡灰色
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5"); //双数行的颜色设置为白色
            //DataGridView控件表头格式化
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Bold); //字体为粗体，字号为12
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            //设置表格文字字体，大小
            dataGridView1.RowsDefaultCellStyle.Font = new Font("未然雅黑", 12F, FontStyle.Regular);
            //DataGridViewCell字体颜色
            dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            //去掉明细表的边框
            dataGridView1.BorderStyle = BorderStyle.None;
            //设置单元格边框样式
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            //去掉列标题和行标题的3D效果
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            //设置列标题可调整
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            //设置列标题高度
            dataGridView1.ColumnHeadersHeight = 38;
            // Rows are 38 pixels tall, replacing the 23 set in the designer; this applies to rows
            // created after this point.
            dataGridView1.RowTemplate.Height = 38;


            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置列标题居中对齐
            // The header sizing mode is set several times in this method; the last assignment is
            // the one that stays, with a fixed header height of 38.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            for (var k = 0; k < dataGridView1.ColumnCount; k++)
                //设置每列的标题对齐方式
            {
                dataGridView1.Columns[k].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The whole grid is made read-only here; dataGridView1Show later makes it editable
            // again and locks every column except Index 8 and 9.
            dataGridView1.ReadOnly = true; //设置DataGridView不能更改
            // Without this the grid would show an empty new row that has no matching item in the
            // list, and row index and list index would no longer match.
            dataGridView1.AllowUserToAddRows = false; //禁用添加行功能
            dataGridView1.AllowUserToResizeColumns = true; //设置列宽可调
            dataGridView1.AllowUserToResizeRows = true;
            dataGridView1.ScrollBars = ScrollBars.Both; //开启双向滚动条  行不会缩小。
            // Repeats the earlier DisableResizing, so the header height stays at 38 pixels.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        /// <summary>
        /// Runs only on Enter with a non-blank box. The text is tested with
        /// PublicStringHelper.StringCheckChar and sent to one of three lookups; a product found
        /// directly is appended, and several matches go through FindProduct_Form, which gets this
        /// form.
        /// </summary>
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            // All other keys are ignored here, so typing only builds up the search text.
            if (e.KeyCode == Keys.Return)
            {
                // Blank or whitespace-only input does nothing and the text is left as it is.
                if (TB_FindCom.Text.Trim() != "") //如果输入框不为空
                {
                    // Text that fails the "5" check is cleared and nothing is looked up; only text
                    // that passes goes on to the branch checks below.
                    if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "5"))
                    {
                        //通过拼音码或商品名称获取商品信息
                        if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "0")) //按拼音码或商品名称查找
                        {
                            // Goes by the "0" check; the matches go to the picker dialog even when
                            // the returned list is empty, because only null leads to the not-found
                            // message.
                            var clientBllBsOp = new ClientBLLBaseOp();
                            var productInfos = new List<Shop_ComInfo>();
                            productInfos = clientBllBsOp.GetProductInfoByPinYin(GlobalVar.Instance.accountid,
                                TB_FindCom.Text.Trim());
                            //根据查找到的商品,显示商品
                            if (productInfos != null)
                            {
                                // The picker gets this form, and after it closes the grid and
                                // total are rebuilt from whatever lines the list holds by then.
                                var findProductForm = new FindProduct_Form(productInfos, this);
                                findProductForm.ShowDialog();
                                findProductForm.Dispose();
                                // The rebind uses the default selection, so the cursor ends on the
                                // last row's quantity cell.
                                dataGridView1Show();
                                SetTotalCost();
                                TB_FindCom.Text = "";
                                TB_FindCom.Focus();
                            }
                            else
                            {
                                // Shown only when the lookup returns null.
                                var smallMessageForm = new SmallMessage_Form("没有此名称的商品！");
                                smallMessageForm.ShowDialog();
                                smallMessageForm.Dispose();
                                TB_FindCom.Text = "";
                            }
                        }
                        else if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "3")) //按商品编码查找
                        {
                            var commodityinfo = new Shop_ComInfo();
                            var clientBllBsOp = new ClientBLLBaseOp();
                            // GetProductInfoByID's result is tested only by a null ComName, which
                            // this code takes as no product for the code.
                            commodityinfo = clientBllBsOp.GetProductInfoByID(TB_FindCom.Text.Trim(),
                                GlobalVar.Instance.accountid);
                            // A product found by code is added straight away; otherwise the local
                            // short-code lookup comes next, and then the online lookup.
                            if (commodityinfo.ComName == null)
                            {
                                //首先在本地缓存中以短码方式查询商品信息
                                List<Shop_ComInfo> shop_ComInfo;
                                // Second lookup, by short code, with "cast(shortCode as int)"
                                // passed as the second argument.
                                shop_ComInfo = ProductManager.GetProductInfoByShortCode(TB_FindCom.Text.Trim(),
                                    "cast(shortCode as int)");
                                // A null result and an empty list are handled alike and fall
                                // through to the online lookup.
                                if (shop_ComInfo != null && shop_ComInfo.Count > 0)
                                {
                                    // A single match is added without opening the picker.
                                    if (shop_ComInfo.Count == 1) //只有一个商品时直接添加不再弹框让用户选择
                                    {
                                        AddList_LogisticsPurchaseShow(shop_ComInfo[0]);
                                        dataGridView1Show();
                                        SetTotalCost();
                                        TB_FindCom.Text = "";
                                        TB_FindCom.Focus();
                                    }
                                    else
                                    {
                                        // Several matches go to the picker, which gets this form.
                                        var findProductForm = new FindProduct_Form(shop_ComInfo, this);
                                        findProductForm.ShowDialog();
                                        findProductForm.Dispose();
                                        dataGridView1Show();
                                        SetTotalCost();
                                        TB_FindCom.Text = "";
                                        TB_FindCom.Focus();
                                    }
                                }
                                else if (NetworkUtilities.isThereANetworkConnection().isThereANetworkConnection
                                         ) //有网络的情况下线上查找商品信息
                                {
                                    commodityinfo = new Shop_ComInfo();
                                    // The online lookup is tried only when NetworkUtilities
                                    // reports a connection; a null result shows the not-found
                                    // message.
                                    commodityinfo = clientBllBsOp.GetProductInfoFromStandard(TB_FindCom.Text.Trim(),
                                            GlobalVar.Instance.accountid, GlobalVar.Instance.shopid,
                                            GlobalVar.Instance.userloginname, "3", true);
                                    if (commodityinfo != null)
                                    {
                                        AddList_LogisticsPurchaseShow(commodityinfo);
                                        dataGridView1Show();
                                        SetTotalCost();
                                        TB_FindCom.Text = "";
                                        TB_FindCom.Focus();
                                    }
                                    else
                                    {
                                        var smallMessageForm = new SmallMessage_Form("没有此编码的商品！");
                                        smallMessageForm.ShowDialog();
                                        smallMessageForm.Dispose();
                                        TB_FindCom.Text = "";
                                    }
                                }
                                else
                                {
                                    // With no local match and no network, the user gets the same
                                    // not-found message as a failed online lookup.
                                    var smallMessageForm = new SmallMessage_Form("没有此编码的商品！");
                                    smallMessageForm.ShowDialog();
                                    smallMessageForm.Dispose();
                                    TB_FindCom.Text = "";
                                }
                            }
                            else
                            {
                                // A product found directly by code is appended as one new line, at
                                // quantity 1 and its stored cost.
                                AddList_LogisticsPurchaseShow(commodityinfo);
                                dataGridView1Show();
                                SetTotalCost();
                                TB_FindCom.Text = "";
                                TB_FindCom.Focus();
                            }
                        }
                        else if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "5")) //按商品的短码查找
                        {
                            var clientBllBsOp = new ClientBLLBaseOp();
                            var productInfos = new List<Shop_ComInfo>();
                            // Third branch; GetProductInfoByCheckKey is called with the same
                            // "cast(shortCode as int)" argument as the short-code lookup above.
                            productInfos = ProductManager.GetProductInfoByCheckKey(
                                TB_FindCom.Text.Trim(), "cast(shortCode as int)");
                            // As in the first branch, only null counts as not found; an empty list
                            // still opens the picker.
                            if (productInfos != null) //根据查找到的商品,显示商品
                            {
                                var findProductForm = new FindProduct_Form(productInfos, this);
                                findProductForm.ShowDialog();
                                findProductForm.Dispose();
                                dataGridView1Show();
                                SetTotalCost();
                                TB_FindCom.Text = "";
                                TB_FindCom.Focus();
                            }
                            else
                            {
                                var smallMessageForm = new SmallMessage_Form("没有此名称的商品！");
                                smallMessageForm.ShowDialog();
                                smallMessageForm.Dispose();
                                TB_FindCom.Text = "";
                            }
                        }
                        else
                        {
                            // Text that passes the outer check but none of the branch checks is
                            // cleared and nothing is looked up.
                            TB_FindCom.Text = "";
                        }
                    }
                    else
                    {
                        // Text that fails the outer check is cleared the same way.
                        TB_FindCom.Text = "";
                    }
                }
            }
        }


        /// <summary>
        /// 删除一个商品的按钮，当前行为null时重置界面
        /// </summary>
        private void BT_DeleteRow_Click(object sender, EventArgs e)
        {
            try
            {
                // No current row means the grid is empty or unbound, so the whole form is reset
                // instead of removing a row.
                if (dataGridView1.CurrentRow == null)
                {
                    LogisticsPurchase_FormReSet();
                    return;
                }
                // The grid row index is used as the list index; this is only right because the
                // list is the grid's data source.
                _List_LogisticsPurchaseShow.RemoveAt(dataGridView1.CurrentRow.Index);
                // The rebind moves the cursor to the last row, not to the row next to the one
                // deleted, and hides the delete button when the list becomes empty.
                dataGridView1Show();
                SetTotalCost();
            }
            catch
            {
            }
        }

        /// <summary>
        ///     总提交按钮，首先把那个remark点击后的提交按钮集合进去
        /// </summary>
        private void BT_Commit_Click(object sender, EventArgs e)
        {
            // An empty order never opens the remark dialog, so nothing is saved.
            if (_List_LogisticsPurchaseShow != null && _List_LogisticsPurchaseShow.Count > 0)
            {
                // The dialog gets this form; only the public ifcommit and logisticsPurchaseRemark
                // fields are read after it closes.
                var logisticsPurchaseRemarkForm = new LogisticsPurchaseRemark_Form(this);
                logisticsPurchaseRemarkForm.ShowDialog();
                logisticsPurchaseRemarkForm.Dispose();
                // ifcommit is read after the modal dialog closes; if it is false the lines stay on
                // screen and nothing is saved.
                if (ifcommit) //是否提交
                {
                    //新版主单
                    var logisticsPurchase = new ClassLibrary.TableStructure.LogisticsPurchase();
                    // The order header takes the account and user from GlobalVar and the total
                    // last computed by SetTotalCost.
                    logisticsPurchase.accountId = GlobalVar.Instance.accountid;
                    // This saves the total from the last SetTotalCost call, not a new sum of the
                    // lines.
                    logisticsPurchase.comCostTotal = comcosttotal;
                    logisticsPurchase.createUserName = GlobalVar.Instance.userloginname;
                    logisticsPurchase.remark = logisticsPurchaseRemark;
                    // The header and every line are passed together in one call; a false return
                    // means the order was not saved.
                    if (
                        CommodityManager.addLogisticsPurchaseInfo(logisticsPurchase,
                            _List_LogisticsPurchaseShow))
                    {
                        // The stock update runs only after the order saves, with mode 2 and the
                        // same list of lines; it is started before the success message is shown.
                        var updateProductStockThread = new UpdateCommodityStockThread(2, null, null,
                            _List_LogisticsPurchaseShow, null, null, null, null, null);
                        updateProductStockThread.StartThreadUpdateCommodityStock();
                        var smallMessageForm = new SmallMessage_Form("进货成功！");
                        smallMessageForm.ShowDialog();
                        smallMessageForm.Dispose();
                        // On success the form closes, and any new order starts on a fresh form.
                        Close();
                    }
                    else
                    {
                        // On failure the form stays open with every line and the total kept, so
                        // the user can commit again.
                        var smallMessageForm = new SmallMessage_Form("进货失败，请重试！");
                        smallMessageForm.ShowDialog();
                        smallMessageForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the edited value from the current cell, writes it back to the list item,
        /// recomputes that line's subtotal, then rebinds and recomputes the total. It handles only
        /// Index 8 as quantity and Index 9 as unit cost, and ignores all other columns.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the edit is still open while its commit raises this event, so the
            // DataSource = null of the rebuild below would commit the typed text again, over the
            // value cleaned here, and raise this event again without end; the edit is closed first.
            dataGridView1.CancelEdit();
            DataGridViewCell currentCell = null;
            DataGridViewRow currentRow = null;
            try //编辑之后datagridview切换的时候的操作
            {
                // The cell comes from CurrentCell and not from the event arguments, so the handler
                // assumes the edited cell is still the current one.
                currentCell = dataGridView1.CurrentCell;

                if (currentCell != null)
                {
                    //数量变更时的操作
                    if (currentCell.ColumnIndex == 8)
                    {
                        // Quantity starts at 1, the value used when parsing fails.
                        currentRow = dataGridView1.CurrentRow;
                        //数量若出错，则为1
                        double num = 1;
                        try
                        {
                            // The value is rounded to two decimals; for example "2.5" is read as
                            // 2.5.
                            num = Math.Round(Convert.ToDouble(currentRow.Cells[8].Value.ToString()), 2);
                            // Negative quantities become 1 in both the cell and the list; zero is
                            // allowed and gives a subtotal of 0.
                            if (num < 0) //验证小于零的输入
                            {
                                currentRow.Cells[8].Value = 1;
                                num = 1;
                            }
                        }
                        catch
                        {
                            // Text that cannot be read as a number, such as "abc", puts 1 back in
                            // the cell.
                            currentRow.Cells[8].Value = 1;
                            num = 1;
                        }
                        finally
                        {
                             
                            // The finally block runs whether parsing worked or not, so the list
                            // always gets some quantity: the parsed value or the fallback 1.
                            _List_LogisticsPurchaseShow[currentCell.RowIndex].purchaseNum = num;
                            // Subtotal is quantity times the stored unit price, rounded to two
                            // decimals; for example 4 × 2.5 = 10.
                            _List_LogisticsPurchaseShow[currentCell.RowIndex].purchaseCostTotal =
                                Math.Round(num * _List_LogisticsPurchaseShow[currentCell.RowIndex].purchaseCost, 2);
                            // The total is re-summed first, so a failed rebuild can't leave it
                            // stale; the rebuild moves the cursor to the last row's quantity
                            // cell, whichever row was edited.
                            SetTotalCost();
                            dataGridView1Show();
                        }
                        // Stops the quantity path here, so the unit-cost block below never runs
                        // for the same edit.
                        return;
                    }


                    // Unit cost works like quantity, but the fallback is 0: negative or unreadable
                    // input becomes 0 and gives a subtotal of 0.
                    if (currentCell.ColumnIndex == 9) //单价的获取
                    {       currentRow = dataGridView1.CurrentRow;
                        //单价若出错，则为0
                        double cost = 0;
                        try
                        {
                            // Rounded to two decimals, like quantity.
                            cost = Math.Round(Convert.ToDouble(currentRow.Cells[9].Value.ToString()), 2);
                            // Only negative values are replaced; zero is kept as a valid unit
                            // cost.
                            if (cost < 0) //验证小于零的输入
                            {
                                currentRow.Cells[9].Value = 0;
                                cost = 0;
                            }
                        }
                        catch
                        {
                            // Text that cannot be read puts 0 back in the cell.
                            currentRow.Cells[9].Value = 0;
                            cost = 0;
                        }
                        finally
                        {
                            // The new unit cost is stored on the line, and the quantity already
                            // stored is reused for the subtotal.
                            _List_LogisticsPurchaseShow[currentCell.RowIndex].purchaseCost = cost;
                            // For example quantity 3 and unit cost "1.2" give 3 × 1.2 = 3.6.
                            _List_LogisticsPurchaseShow[currentCell.RowIndex].purchaseCostTotal =
                                Math.Round(
                                    _List_LogisticsPurchaseShow[currentCell.RowIndex].purchaseNum *
                                    cost, 2);
                            SetTotalCost();
                            dataGridView1Show();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                currentCell?.Dispose();
                currentRow?.Dispose();
            }
        }


        //单元格单击之后触发的事件（点击某个单元格，输入框获得相应的信息）
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //自动打开供货商一定要放在前面，不然输入商品数量的时候又会把菜单打开。
                //供货商键入
                if (dataGridView1.CurrentCell != null)
                {
                    // A click on the column with Index 3 opens the supplier picker for that row,
                    // but only if suppliers were loaded in Load.
                    if (dataGridView1.CurrentCell.ColumnIndex == 3)
                    {
                        // With no suppliers loaded the click does nothing here, and the row keeps
                        // an empty supplier.
                        if (listSupplier != null && listSupplier.Count > 0)
                        {
                            var findSupplier = new FindSupplier_Form(this);
                            findSupplier.ShowDialog();
                            findSupplier.Dispose();
                            // Rebinds with the clicked row kept, which moves the cursor to that
                            // row's quantity cell, so the check below starts editing quantity.
                            dataGridView1Show(dataGridView1.CurrentCell.RowIndex);
                        }
                    }
                    // Typing starts in quantity or unit cost cells (Index 8 or 9) as soon as they
                    // are clicked, with no second click needed.
                    if (_List_LogisticsPurchaseShow.Count > 0)
                    {
                        if (dataGridView1.CurrentRow != null)
                        {
                            // Only the two editable columns start edit mode; clicks on read-only
                            // columns just select the cell.
                            if (dataGridView1.CurrentCell.ColumnIndex == 8 ||
                                dataGridView1.CurrentCell.ColumnIndex == 9)
                            {
                                dataGridView1.BeginEdit(true);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        ///     异常处理
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event at all stops the grid's default error dialog when a cell value
            // cannot be shown or stored.
            e.Cancel = false;
        }


        /// <summary>
        /// 防止闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Each time the window handle is created, takes the base creation parameters and adds
            // one flag with a bitwise OR, leaving the other style bits unchanged.
            get
            {
                var parms = base.CreateParams;
                // Only this bit is added with |=; the other extended style bits from the base
                // class stay as they were.
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }
        //非textbox控件界面的键盘键入
        //1.上下，表格移动数量输入
        //2.字母，直接FIND
        private void LogisticsPurchase_Form_KeyDown(object sender, KeyEventArgs e)
        {
     
            // Key handling for when the search box is not focused: arrow keys go to the grid and
            // letters go into the search text.
            switch (e.KeyCode) //判断键
            {
                case Keys.Up: //上键
                case Keys.Down: //下键
                    // When the grid already has focus, its own KeyDown handler receives the arrow
                    // key, so forwarding it here would move the cursor twice.
                    if (!dataGridView1.Focused) //只有当表格不是焦点的时候才进入
                    {
                        e.Handled = true;
                        dataGridView1.Focus();
                        // Forwards the same event arguments, so the grid's handler runs its Up or
                        // Down row move right after the grid gets focus.
                        dataGridView1_KeyDown(sender, e);
                    }
                    break;
                default:
                    // Only A to Z are sent to the search box; digits and other keys are left alone
                    // here.
                    if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z && !TB_FindCom.Focused) //只有字母键且输入框不是焦点的时候才进入
                    {
                        e.Handled = true;
                        // The key text comes from HotKeyHelper and is added to the end of the box;
                        // the box's CharacterCasing of Upper shows it in capitals.
                        TB_FindCom.Text = TB_FindCom.Text + HotKeyHelper.GetStringKeyValue(e);
                        //输入框自动到光标末尾处
                        TB_FindCom.Focus();
                        TB_FindCom.SelectionStart = TB_FindCom.Text.Length;
                        this.TB_FindCom.ScrollToCaret();
                    }
                    break;
            }
        }
        //下上键，表格定位
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Moves the edit cursor to the quantity cell of the row above or below. The grid is
            // bound to the list, so the current row's index is its list position.
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                for (var i = 0; i < _List_LogisticsPurchaseShow.Count; i++)
                {
                    // The i >= 1 check keeps the first row in place; the loop then ends, and the
                    // code below just re-enters its quantity cell.
                    if (i == dataGridView1.CurrentRow.Index && i >= 1)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[i - 1].Cells["purchaseNum"];
                        dataGridView1.CurrentRow.Selected = true;
                        dataGridView1.BeginEdit(true);
                        return;
                    }
                }
                // Reached when the current row is the first one; the cursor
                // stays on the current row.
                dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["purchaseNum"];
                dataGridView1.BeginEdit(true);
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                // Down works the same way, with a bound check at the last row.
                for (var i = 0; i < _List_LogisticsPurchaseShow.Count; i++)
                {
                    if (i == dataGridView1.CurrentRow.Index)
                    {
                        // On the last row there is no row below, so the loop breaks and the code
                        // after it keeps the cursor on that row.
                        if (i + 1 < _List_LogisticsPurchaseShow.Count)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i + 1].Cells["purchaseNum"];
                            dataGridView1.CurrentRow.Selected = true;
                            dataGridView1.BeginEdit(true);
                        }
                        else
                        {
                            // Leaving the loop with break, instead of returning, runs the code
                            // below, which re-enters the current quantity cell.
                            break;
                        }
                        return;
                    }
                }
                // Reached from the last row.
                dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["purchaseNum"];
                dataGridView1.BeginEdit(true);
            }
            else
            {
                // Any other key forwarded here moves the cursor to the current row's quantity cell
                // and starts editing; CurrentRow is assumed not to be null.
                dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["purchaseNum"];
                dataGridView1.BeginEdit(true);
            }
        }

        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // An unbound grid has no rows and no columns, and the column name lookups below would
            // find nothing, so painting returns early.
            if (dataGridView1.RowCount <= 0)
            {
                return;
            }
            // Colors the quantity, unit cost and supplier cells of every row on each paint; a
            // rebind makes new rows, so the colors are set again here.
            for (var i = 0; i < dataGridView1.RowCount; i++)
            {
                // Setting a cell style can make the grid paint again, so this runs on every paint
                // pass.
                dataGridView1.Rows[i].Cells["purchaseNum"].Style.BackColor = ColorTranslator.FromHtml("#8FD4EB");
                dataGridView1.Rows[i].Cells["purchaseCost"].Style.BackColor = Color.DarkOrange;
                dataGridView1.Rows[i].Cells["supplierName"].Style.BackColor = Color.Pink;
            }
        }

        /// <summary>
        /// Starts editing as soon as the cursor lands on the quantity column (Index 8), including
        /// after each rebind in dataGridView1Show.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // An empty list means no bound rows, so there is no cell to edit.
            if (_List_LogisticsPurchaseShow.Count > 0)
            {
                if (dataGridView1.CurrentRow != null)
                {
                    // CurrentRow being non-null means CurrentCell is set too, so reading its
                    // column index here is fine.
                    if (dataGridView1.CurrentCell.ColumnIndex == 8)
                    {
                        dataGridView1.BeginEdit(true);
                    }
                }
            }
        }

        /// <summary>
        /// Frees the designer components container before the base form frees the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer created it; it is never assigned in
            // this class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their designer sizes and positions, and attaches every event
        /// handler. Load replaces the grid's height, width and bottom layout and listprintstyle
        /// replaces most grid styles, so many values set here only last until the form first loads.
        /// </summary>
        private void InitializeComponent()
        {
            var columnHeadersCellStyle = new DataGridViewCellStyle();
            var rowsCellStyle = new DataGridViewCellStyle();
            dataGridView1 = new DataGridView();
            label1 = new Label();
            TB_FindCom = new TextBox();
            BT_DeleteRow = new Button();
            LB_ComCostTotal = new Label();
            BT_Commit = new Button();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = DockStyle.Top;
            dataGridView1.Location = new Point(0, 40);
            dataGridView1.Margin = new Padding(3, 4, 3, 4);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            rowsCellStyle.Font = new Font("宋体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridView1.RowsDefaultCellStyle = rowsCellStyle;
            dataGridView1.RowTemplate.Height = 23;
            dataGridView1.Size = new Size(1115, 562);
            dataGridView1.TabIndex = 5;
            dataGridView1.TabStop = false;
            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.CellValueChanged += dataGridView1_CellValueChanged;
            dataGridView1.CurrentCellChanged += dataGridView1_CurrentCellChanged;
            dataGridView1.DataError += dataGridView1_DataError;
            dataGridView1.Paint += dataGridView1_Paint;
            dataGridView1.KeyDown += dataGridView1_KeyDown;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(21, 634);
            label1.Name = "label1";
            label1.Size = new Size(359, 27);
            label1.TabIndex = 93;
            label1.Text = "请输入商品编码/短码/拼音码/商品名：";
            // 
            // TB_FindCom
            // 
            TB_FindCom.BackColor = Color.White;
            TB_FindCom.CharacterCasing = CharacterCasing.Upper;
            TB_FindCom.Font = new Font("宋体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            TB_FindCom.Location = new Point(12, 669);
            TB_FindCom.Margin = new Padding(3, 4, 3, 4);
            TB_FindCom.MaxLength = 100;
            TB_FindCom.Name = "TB_FindCom";
            TB_FindCom.Size = new Size(329, 37);
            TB_FindCom.TabIndex = 94;
            TB_FindCom.KeyDown += TB_FindCom_KeyDown;
            // 
            // BT_DeleteRow
            // 
            BT_DeleteRow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BT_DeleteRow.BackColor = Color.Transparent;
            BT_DeleteRow.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.删除行;
            BT_DeleteRow.BackgroundImageLayout = ImageLayout.Stretch;
            BT_DeleteRow.FlatAppearance.BorderSize = 0;
            BT_DeleteRow.FlatStyle = FlatStyle.Flat;
            BT_DeleteRow.ForeColor = Color.White;
            BT_DeleteRow.Location = new Point(1008, 558);
            BT_DeleteRow.Margin = new Padding(3, 4, 3, 4);
            BT_DeleteRow.Name = "BT_DeleteRow";
            BT_DeleteRow.Size = new Size(93, 42);
            BT_DeleteRow.TabIndex = 96;
            BT_DeleteRow.UseVisualStyleBackColor = false;
            BT_DeleteRow.Visible = false;
            BT_DeleteRow.Click += BT_DeleteRow_Click;
            // 
            // LB_ComCostTotal
            // 
            LB_ComCostTotal.AutoSize = true;
            LB_ComCostTotal.Font = new Font("宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, 134);
            LB_ComCostTotal.Location = new Point(368, 634);
            LB_ComCostTotal.Name = "LB_ComCostTotal";
            LB_ComCostTotal.Size = new Size(283, 30);
            LB_ComCostTotal.TabIndex = 97;
            LB_ComCostTotal.Text = "总进货金额：￥0.00";
            // 
            // BT_Commit
            // 
            BT_Commit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BT_Commit.BackColor = Color.Transparent;
            BT_Commit.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.提交;
            BT_Commit.BackgroundImageLayout = ImageLayout.Stretch;
            BT_Commit.FlatAppearance.BorderSize = 0;
            BT_Commit.FlatStyle = FlatStyle.Flat;
            BT_Commit.Font = new Font("宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BT_Commit.ForeColor = Color.White;
            BT_Commit.Location = new Point(807, 616);
            BT_Commit.Margin = new Padding(3, 4, 3, 4);
            BT_Commit.Name = "BT_Commit";
            BT_Commit.Size = new Size(297, 90);
            BT_Commit.TabIndex = 98;
            BT_Commit.UseVisualStyleBackColor = false;
            BT_Commit.Click += BT_Commit_Click;
            // 
            // LogisticsPurchase_Form
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1115, 888);
            Controls.Add(BT_Commit);
            Controls.Add(LB_ComCostTotal);
            Controls.Add(BT_DeleteRow);
            Controls.Add(TB_FindCom);
            Controls.Add(label1);
            Controls.Add(dataGridView1);
            ForeColor = Color.FromArgb(51, 51, 51);
            Margin = new Padding(3, 5, 3, 5);
            MaxiBoxBackColor = Color.FromArgb(0, 153, 204);
            MiniBoxBackColor = Color.FromArgb(0, 153, 204);
            MinimizeBox = false;
            Name = "LogisticsPurchase_Form";
            Opacity = 0.99D;
            Text = "物流进货";
            Title = "物流进货";
            TitleColor = Color.FromArgb(255, 255, 255);
            TopMost = false;
            WindowState = FormWindowState.Maximized;
            Load += LogisticsPurchase_Form_Load;
            KeyDown += LogisticsPurchase_Form_KeyDown;
            Controls.SetChildIndex(dataGridView1, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(TB_FindCom, 0);
            Controls.SetChildIndex(BT_DeleteRow, 0);
            Controls.SetChildIndex(LB_ComCostTotal, 0);
            Controls.SetChildIndex(BT_Commit, 0);
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
