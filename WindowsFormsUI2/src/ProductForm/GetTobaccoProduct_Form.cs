/*
 * Shows a paged, filtered list of tobacco items with global totals and lets the user open an edit
 * dialog for the selected row. BT_FindCom_Click is the hub of the form. The paging buttons, the
 * page-size combo, the edit flow, the sync button and the Shown event all set TB_CurrentPage and
 * then call it. It checks the input, asks CommodityManager for totals and then for one page of
 * rows, and hands that list to dataGridView1Show. State is shared through page, pageSize,
 * recodetota, pagetota and List_TobaccoProductShow, whose positions match grid row indexes. At
 * startup the constructor binds the combos, Load sizes and styles the controls, and Shown runs an
 * optional sync before the first search.
 */
namespace WindowsFormsUI2.ProductForm
{
    using ClassLibrary;
    using ClassLibrary.Entities;
    using ClassLibrary.HotKey;
    using ClassLibrary.TableStructure;
    using ClassLibrary.UIShow;
    using ClassLibrary.Utilities;
    using ClientBusinessBLL;
    using ClientBusinessBLL.Utilities;
    using FFormStyle;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.Resources;
    using System.Timers;
    using System.Windows.Forms;
    using WindowsFormsUI2;
    using WindowsFormsUI2.common;
    using WindowsFormsUI2.MessageForm;
    using WindowsFormsUI2.Properties;

    /// <summary>
    /// Full-screen form built on fForm. While it is open it keeps
    /// CommonParameters.Instance.isOpenGetTobaccoProductForm set to true, and every close path
    /// resets that flag through BT_Cancel_Click.
    /// </summary>
    public class GetTobaccoProduct_Form : fForm
    {
        /// <summary>
        /// Rows of the current page only, in the order the grid shows them, so a grid row index can
        /// be used directly as an index into this list.
        /// </summary>
        private List<TobaccoProductShow> List_TobaccoProductShow = new List<TobaccoProductShow>();
        /// <summary>
        /// Filter choices for CB_CompreStockNum. The search passes the TypeCode of the selected
        /// entry straight to CommodityManager, so the entries must stay in the same order as the
        /// combo items.
        /// </summary>
        private List<TypeShow> listComprehensiveStockNumShow = new List<TypeShow>();
        /// <summary>
        /// Choices for CB_PageSize. The search reads CB_PageSize.Text and converts it to an int, so
        /// every TypeName here must be a plain integer.
        /// </summary>
        private List<TypeShow> PageSizeShow = new List<TypeShow>();

        /// <summary>
        /// Current page, counted from 1. The value 0 means there are no results or that no page has
        /// been chosen yet; the search turns 0 into 1 whenever any records exist.
        /// </summary>
        private int page;
        /// <summary>
        /// Rows per page, read again from CB_PageSize on every search.
        /// </summary>
        private int pageSize;
        /// <summary>
        /// Total number of matching records across all pages, taken from the first element of the
        /// sum query result.
        /// </summary>
        private int recodetota;
        /// <summary>
        /// Total page count, computed as the ceiling of recodetota divided by pageSize, kept as a
        /// decimal and used as the upper clamp for page and as the target of the last-page button.
        /// </summary>
        private decimal pagetota;

        private IContainer components;
        private Button BT_Cancel;
        private Label label1;
        private TextBox TB_FindCom;
        private Button BT_FindCom;
        private DataGridView dataGridView1;
        private ComboBox CB_PageSize;
        private Button BT_FirstPage;
        private Button BT_PreviousPage;
        private Button BT_NextPage;
        private Button BT_LastPage;
        private Label label3;
        private TextBox TB_CurrentPage;
        private Label label4;
        private Button BT_JumpPage;
        private Label LB_PageExplain;
        private Label LB_RecordExplain;
        private Button BT_UpdateCom;
        private Label label2;
        private Label LB_GlobalStockNumberTotal;
        private Label label6;
        private Label LB_GlobalCostTotal;
        private Label LB_GlobalPriceTotal;
        private Label label9;
        private Label LB_GlobalProfitTotal;
        private Label label11;
        private Label label5;
        private ComboBox CB_CompreStockNum;
        private Button BT_TobaccoDataSync;

        /// <summary>
        /// Rebuilds the stock-sign filter list. TypeValue "0" to "4" matches each item's position,
        /// and TypeCode holds the comparison passed to the query; "全部" has an empty code, so no
        /// stock condition is applied.
        /// </summary>
        private void GetList_ComprehensiveStockNumShow()
        {
            this.listComprehensiveStockNumShow = new List<TypeShow>();

            TypeShow item = new TypeShow();
            item.TypeValue = "0";
            item.TypeName = "全部";
            item.TypeCode = "";
            this.listComprehensiveStockNumShow.Add(item);

            TypeShow item1 = new TypeShow();
            item1.TypeValue = "1";
            item1.TypeName = "负数";
            item1.TypeCode = "< 0";
            this.listComprehensiveStockNumShow.Add(item1);

            TypeShow item2 = new TypeShow();
            item2.TypeValue = "2";
            item2.TypeName = "正数";
            item2.TypeCode = "> 0";
            this.listComprehensiveStockNumShow.Add(item2);

            TypeShow item3 = new TypeShow();
            item3.TypeValue = "3";
            item3.TypeName = "零";
            item3.TypeCode = "= 0";
            this.listComprehensiveStockNumShow.Add(item3);

            TypeShow item4 = new TypeShow();
            item4.TypeValue = "4";
            item4.TypeName = "非零";
            item4.TypeCode = "!= 0";
            this.listComprehensiveStockNumShow.Add(item4);
        }

        /// <summary>
        /// Rebuilds the page-size list with 50, 100, 200 and 400. The first entry becomes the
        /// default when the list is bound to CB_PageSize in the constructor.
        /// </summary>
        private void GetList_PageSizeShow()
        {
            this.PageSizeShow = new List<TypeShow>();

            TypeShow item = new TypeShow();
            item.TypeValue = "50";
            item.TypeName = "50";
            this.PageSizeShow.Add(item);

            TypeShow item1 = new TypeShow();
            item1.TypeValue = "100";
            item1.TypeName = "100";
            this.PageSizeShow.Add(item1);

            TypeShow item2 = new TypeShow();
            item2.TypeValue = "200";
            item2.TypeName = "200";
            this.PageSizeShow.Add(item2);

            TypeShow item3 = new TypeShow();
            item3.TypeValue = "400";
            item3.TypeName = "400";
            this.PageSizeShow.Add(item3);
        }

        /// <summary>
        /// Returns true when the search box is empty. Non-empty text must also pass
        /// PublicStringHelper.StringCheckChar with the "5" argument. On failure it shows a modal
        /// message, puts focus back in the box and returns false, so the caller skips the whole
        /// search and the grid keeps its old rows.
        /// </summary>
        private bool InputCheck()
        {
            // Both the empty test and the helper check use trimmed text, so input made only of
            // spaces counts as empty and lists everything.
            if (this.TB_FindCom.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(this.TB_FindCom.Text.Trim(), "5"))
            {
                SmallMessage_Form smallMessage = new SmallMessage_Form("商品编码/拼音码/商品名不正确，请重新输入！");
                smallMessage.ShowDialog();
                smallMessage.Dispose();
                this.TB_FindCom.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 商品管理grid显示
        /// </summary>
        /// <param name="selectedRowIndex">当前行序号</param>
        private void dataGridView1Show(Int32 selectedRowIndex = 0)
        {
            // dataGridView1Show refreshes the page labels, rebinds the grid to
            // List_TobaccoProductShow, sets Chinese headers, hides internal columns and selects a
            // row. A selectedRowIndex of -1 selects the last row; any other value must be a valid
            // row index on the new page.
            if (this.List_TobaccoProductShow == null)
            {
                this.List_TobaccoProductShow = new List<TobaccoProductShow>();
            }

            this.TB_CurrentPage.Text = this.page.ToString();
            this.LB_PageExplain.Text = String.Format("共{0}页", pagetota.ToString());
            // The default "0 to 0" text stays only when page is 0, which is the case with no
            // results.
            this.LB_RecordExplain.Text = String.Format("显示{0}到{1}，共{2}条记录", "0", "0", recodetota.ToString());
            if (this.page > 0)
            {
                // Range shown on the page. For example, with page 2, pageSize 50 and 37 rows on
                // the page, it reads 51 to 87.
                this.LB_RecordExplain.Text = String.Format("显示{0}到{1}，共{2}条记录", ((this.page - 1) * this.pageSize + 1).ToString(), ((this.page - 1) * this.pageSize + this.List_TobaccoProductShow.Count).ToString(), recodetota.ToString());
            }

            // Clearing DataSource first forces the grid to rebuild its columns from the new list,
            // even when the same list object is bound again.
            this.dataGridView1.DataSource = null;

            if (this.List_TobaccoProductShow != null && this.List_TobaccoProductShow.Count > 0)
            {
                // The column names below are property names of TobaccoProductShow. Renaming a
                // property there would make the matching Columns[...] lookup fail.
                this.dataGridView1.DataSource = this.List_TobaccoProductShow;
                this.dataGridView1.Columns["shortCode"].HeaderText = "短码";
                this.dataGridView1.Columns["comName"].HeaderText = "商品名称";
                this.dataGridView1.Columns["comprehensiveStockNum"].HeaderText = "综合库存";
                this.dataGridView1.Columns["bigCost"].HeaderText = "进价(条)";
                this.dataGridView1.Columns["smallCost"].HeaderText = "进价(包)";
                this.dataGridView1.Columns["bigPrice"].HeaderText = "售价(条)";
                this.dataGridView1.Columns["smallPrice"].HeaderText = "售价(包)";
                this.dataGridView1.Columns["bigCostTotal"].HeaderText = "进货金额";
                this.dataGridView1.Columns["bigPriceTotal"].HeaderText = "销售金额";
                this.dataGridView1.Columns["bigProfitTotal"].HeaderText = "毛利预计";
                this.dataGridView1.Columns["pinYinCode"].HeaderText = "拼音码";
                this.dataGridView1.Columns["update"].HeaderText = "操作[F2]";

                this.dataGridView1.Columns["id"].Visible = false;
                this.dataGridView1.Columns["accountId"].Visible = false;
                this.dataGridView1.Columns["bigComCode"].Visible = false;
                this.dataGridView1.Columns["smallComCode"].Visible = false;
                this.dataGridView1.Columns["bigStockNum"].Visible = false;
                this.dataGridView1.Columns["smallStockNum"].Visible = false;
                this.dataGridView1.Columns["smallCost"].Visible = false;
                this.dataGridView1.Columns["TableInfo"].Visible = false;

                this.dataGridView1.Columns["comName"].Width = 240;

                //修改按钮样色
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    // Index 17 is the same column index that dataGridView1_CellClick checks, so
                    // both must change together if the column order changes.
                    this.dataGridView1.Rows[i].Cells[17].Style.ForeColor = Color.ForestGreen;
                }

                this.dataGridView1.ReadOnly = true;

                // The current cell is always placed in column 2 of the chosen row, the same column
                // the keyboard handler and the edit flow use.
                if (selectedRowIndex == -1)
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[this.List_TobaccoProductShow.Count - 1].Cells[2];
                    this.dataGridView1.Rows[this.List_TobaccoProductShow.Count - 1].Selected = true;
                }
                else
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[selectedRowIndex].Cells[2];
                    this.dataGridView1.Rows[selectedRowIndex].Selected = true;
                }
            }
            else
            {
                // Puts an empty list in place so later Count checks, such as in
                // dataGridView1_KeyDown, see zero rows and do nothing.
                this.List_TobaccoProductShow = new List<TobaccoProductShow>();
            }
        }

        /// <summary>
        /// Runs one full search. It checks the input, reads the page and page size, fetches the
        /// five totals, clamps the page to the valid range, loads that page's rows and redraws the
        /// grid with the first row selected. An empty page box is treated as 0, which becomes page
        /// 1 when records exist.
        /// </summary>
        private void BT_FindCom_Click(object sender, EventArgs e)
        {
            if (InputCheck())
            {
                if (this.TB_CurrentPage.Text == "")
                {
                    this.TB_CurrentPage.Text = "0";
                }

                // TB_CurrentPage accepts only digits and has a maximum length of 7, so
                // Convert.ToInt32 always gets a value within int range.
                this.page = Convert.ToInt32(this.TB_CurrentPage.Text);
                this.pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                this.recodetota = 0;
                this.pagetota = 0;

                // The sum query and the page query get the same search text and filter code, so
                // the totals always describe exactly the set being paged. The filter is read from
                // the combo's selected index, so a changed filter only takes effect at the next
                // search.
                List<string> sumResult_list = CommodityManager.getTobaccoProductShowSumV2(this.TB_FindCom.Text.Trim(), this.listComprehensiveStockNumShow[CB_CompreStockNum.SelectedIndex].TypeCode,
                    "cast(shortCode as int)", "");
                // Result positions 0 to 4 hold the record count, stock, purchase value, sales
                // value and expected profit. Each amount is rounded to two decimals only for
                // display.
                this.recodetota = Convert.ToInt32(sumResult_list[0]);
                this.LB_GlobalStockNumberTotal.Text = Math.Round(Convert.ToDouble(sumResult_list[1]), 2).ToString();
                this.LB_GlobalCostTotal.Text = Math.Round(Convert.ToDouble(sumResult_list[2]), 2).ToString();
                this.LB_GlobalPriceTotal.Text = Math.Round(Convert.ToDouble(sumResult_list[3]), 2).ToString();
                this.LB_GlobalProfitTotal.Text = Math.Round(Convert.ToDouble(sumResult_list[4]), 2).ToString();

                if (this.recodetota > 0)
                {
                    if (this.page == 0)
                    {
                        this.page = 1;
                    }

                    // Division is done in decimal, so for example 230 records at 100 per page
                    // gives 2.3, which is rounded up to 3 pages.
                    this.pagetota = Math.Ceiling(Convert.ToDecimal((Convert.ToDecimal(this.recodetota) / this.pageSize)));
                    // A page beyond the end, such as 5 of 3 after the filter shrinks the results,
                    // is pulled back to the last page instead of returning nothing.
                    if (this.page > this.pagetota)
                    {
                        this.page = Convert.ToInt32(this.pagetota);
                    }

                    // The offset skips the earlier pages. For example, page 3 at 100 per page
                    // skips 200 rows and takes the next 100. The page query uses the a.-qualified
                    // form of the same cast expression that the sum query gets.
                    this.List_TobaccoProductShow = CommodityManager.getTobaccoProductShowForPageV2(this.TB_FindCom.Text.Trim(), this.listComprehensiveStockNumShow[CB_CompreStockNum.SelectedIndex].TypeCode,
                        (this.page - 1) * this.pageSize, this.pageSize, "cast(a.shortCode as int)", "");
                }
                else
                {
                    // With no matches, the page goes back to 0 so the labels show zero, and the
                    // next navigation starts from the beginning again.
                    this.List_TobaccoProductShow.Clear();
                    this.page = 0;
                }

                this.dataGridView1Show(0);
            }
        }

        /// <summary>
        /// Enter in the search box runs the same search as the button.
        /// </summary>
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.BT_FindCom_Click(sender, e);
            }
        }

        /// <summary>
        /// The constructor order matters. The flag is set first, the form is sized to the primary
        /// screen before Load reads that size, and the combos are bound. The first search is left
        /// to the Shown event.
        /// </summary>
        public GetTobaccoProduct_Form()
        {
            this.InitializeComponent();
            //初始化相关标志位
            CommonParameters.Instance.isOpenGetTobaccoProductForm = true;
            setminsize();
            TB_FindCom.Focus();
            //每页大小下拉菜单
            this.GetList_PageSizeShow();
            this.TB_CurrentPage.Text = "0";

            // The handler is detached while DataSource is bound because binding changes the
            // selection. If the handler ran then, it would search while the filter list is still
            // empty and CB_CompreStockNum has no valid selected index.
            this.CB_PageSize.SelectedIndexChanged -= new EventHandler(CB_PageSize_SelectedIndexChanged);
            this.CB_PageSize.DataSource = this.PageSizeShow;
            this.CB_PageSize.DisplayMember = "TypeName";
            this.CB_PageSize.ValueMember = "TypeValue";
            this.CB_PageSize.SelectedIndexChanged += new EventHandler(CB_PageSize_SelectedIndexChanged);

            this.LB_PageExplain.Text = String.Format("共{0}页", "0");
            this.LB_RecordExplain.Text = String.Format("显示{0}到{1}，共{2}条记录", "0", "0", "0");

            this.GetList_ComprehensiveStockNumShow();
            this.CB_CompreStockNum.DataSource = this.listComprehensiveStockNumShow;
            this.CB_CompreStockNum.DisplayMember = "TypeName";
            this.CB_CompreStockNum.ValueMember = "TypeValue";
            // Index 4 selects the "非零" entry, so the first search lists only items whose stock is
            // not zero.
            this.CB_CompreStockNum.SelectedIndex = 4;
        }

        /// <summary>
        /// Opens the edit dialog for the current row, but only when a network connection is
        /// detected. Afterwards it searches again and tries to put the selection back on the same
        /// row position.
        /// </summary>
        private void BT_UpdateCom_Click(object sender, EventArgs e)
        {
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                if (this.dataGridView1.CurrentRow != null)
                {
                    //当前选中行序号
                    Int32 selectedRowIndex = dataGridView1.CurrentRow.Index;

                    // The row index is used directly as the list index, which relies on the grid
                    // being bound to List_TobaccoProductShow in the same order.
                    UpdateTobaccoProduct_Form updateTobaccoProduct = new UpdateTobaccoProduct_Form(List_TobaccoProductShow[dataGridView1.CurrentRow.Index]);
                    updateTobaccoProduct.ShowDialog();
                    updateTobaccoProduct.Dispose();

                    // Searching again reloads the current page so the edited values and totals are
                    // refreshed. This also moves the selection to row 0, which is why the old row
                    // index is restored below.
                    this.BT_FindCom_Click(sender, e);

                    if (this.List_TobaccoProductShow != null && this.List_TobaccoProductShow.Count > 0)
                    {
                        try
                        {
                            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[selectedRowIndex].Cells[2];
                            this.dataGridView1.Rows[selectedRowIndex].Selected = true;

                            // The loop leaves count equal to selectedRowIndex capped at 5, so the
                            // restored row appears up to five rows below the top. For example, row
                            // 12 scrolls to show row 7 first, and row 3 scrolls to row 0.
                            Int32 count = 0;
                            for (Int32 i = selectedRowIndex; i > 0; i--)
                            {
                                count = count + 1;

                                if (count >= 5)
                                {
                                    break;
                                }

                            }

                            this.dataGridView1.FirstDisplayedScrollingRowIndex = selectedRowIndex - count;
                        }
                        catch
                        {
                            // If the old row index no longer exists, for example because the page
                            // got shorter after the edit, the selection falls back to the first
                            // row.
                            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[0].Cells[2];
                            this.dataGridView1.Rows[0].Selected = true;
                        }
                    }
                }
                else
                {
                    SmallMessage_Form smallMessage = new SmallMessage_Form("请先选择要修改的烟草商品！");
                    smallMessage.ShowDialog();
                    smallMessage.Dispose();
                    return;
                }
            }
            else
            {
                SmallMessage_Form smallMessage = new SmallMessage_Form("断网状态下无法修改烟草商品！");
                smallMessage.ShowDialog();
                smallMessage.Dispose();
            }
        }

        /// <summary>
        /// set_load turns on double buffering and user painting for the form itself and then for
        /// its child controls. Any exception is ignored, so a failure here leaves the default
        /// painting in place.
        /// </summary>
        private void set_load()
        {
            try
            {
                this.DoubleBuffered = true;   //设置本窗体
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                DoubleBuffer(this);    //设置本窗体的子控件
            }
            catch { }

        }

        /// <summary>
        /// Uses reflection to set the non-public DoubleBuffered property. Controls are matched by
        /// exact type name, so a subclass whose type name differs is skipped. It recurses into
        /// containers such as Panel, SplitterPanel, TabControl, SplitContainer and TabPage to reach
        /// nested controls.
        /// </summary>
        private void DoubleBuffer(Control control)
        {
            foreach (Control c in control.Controls)
            {
                Type t = c.GetType();
                if (t.Name.Equals("Button") || t.Name.Equals("TextBox") || t.Name.Equals("Label") || t.Name.Equals("DateTimePicker") || t.Name.Equals("Panel") || t.Name.Equals("DataGridView") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("Label") || t.Name.Equals("SplitContainer"))
                {
                    t.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(c, true, null);
                    if (t.Name.Equals("Panel") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(c);
                    }
                }
                else if (t.Name.Equals("TabPage"))
                {
                    DoubleBuffer(c);
                }
            }
        }
        /// <summary>
        /// 设置主界面风格
        /// </summary>
        private void SetInterfaceStyle()
        {
            // Style "1" gives a black theme and "2" gives a blue theme. Any other value leaves the
            // designer colors unchanged. Load calls listprintstyle after this method, so the grid
            // background, header text color and row colors set there win over the theme's grid
            // settings.
            switch (GlobalVar.Instance.interfacestyletype)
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
                    this.label3.ForeColor = Color.White;
                    this.label4.ForeColor = Color.White;
                    this.label5.ForeColor = Color.White;
                    this.label6.ForeColor = Color.White;
                    this.label9.ForeColor = Color.White;
                    this.label11.ForeColor = Color.White;
                    this.LB_GlobalStockNumberTotal.ForeColor = Color.White;
                    this.LB_GlobalCostTotal.ForeColor = Color.White;
                    this.LB_GlobalPriceTotal.ForeColor = Color.White;
                    this.LB_GlobalProfitTotal.ForeColor = Color.White;
                    this.LB_PageExplain.ForeColor = Color.White;
                    this.LB_RecordExplain.ForeColor = Color.White;
                    this.TB_FindCom.ForeColor = Color.White;
                    this.TB_FindCom.BackColor = Color.Black;
                    this.TB_CurrentPage.ForeColor = Color.White;
                    this.TB_CurrentPage.BackColor = Color.Black;
                    this.CB_CompreStockNum.BackColor = Color.Black;
                    this.CB_CompreStockNum.ForeColor = Color.White;
                    this.CB_PageSize.BackColor = Color.Black;
                    this.CB_PageSize.ForeColor = Color.White;
                    this.BT_Cancel.BackColor = Color.Black;
                    this.BT_Cancel.ForeColor = Color.White;
                    this.BT_UpdateCom.BackColor = Color.Black;
                    this.BT_UpdateCom.ForeColor = Color.White;
                    this.BT_FindCom.BackColor = Color.Black;
                    this.BT_FindCom.ForeColor = Color.White;
                    this.BT_FirstPage.BackColor = Color.Black;
                    this.BT_FirstPage.ForeColor = Color.White;
                    this.BT_PreviousPage.BackColor = Color.Black;
                    this.BT_PreviousPage.ForeColor = Color.White;
                    this.BT_NextPage.BackColor = Color.Black;
                    this.BT_NextPage.ForeColor = Color.White;
                    this.BT_LastPage.BackColor = Color.Black;
                    this.BT_LastPage.ForeColor = Color.White;
                    this.BT_JumpPage.BackColor = Color.Black;
                    this.BT_JumpPage.ForeColor = Color.White;
                    this.dataGridView1.BackgroundColor = Color.Black;
                    this.dataGridView1.ForeColor = Color.Black;
                    this.dataGridView1.EnableHeadersVisualStyles = false;
                    this.dataGridView1.DefaultCellStyle.BackColor = Color.Black;
                    this.dataGridView1.DefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                    this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Black;
                    this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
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
                    this.label3.ForeColor = Color.White;
                    this.label4.ForeColor = Color.White;
                    this.label5.ForeColor = Color.White;
                    this.label6.ForeColor = Color.White;
                    this.label9.ForeColor = Color.White;
                    this.label11.ForeColor = Color.White;
                    this.LB_GlobalStockNumberTotal.ForeColor = Color.White;
                    this.LB_GlobalCostTotal.ForeColor = Color.White;
                    this.LB_GlobalPriceTotal.ForeColor = Color.White;
                    this.LB_GlobalProfitTotal.ForeColor = Color.White;
                    this.LB_PageExplain.ForeColor = Color.White;
                    this.LB_RecordExplain.ForeColor = Color.White;
                    this.TB_FindCom.ForeColor = Color.White;
                    this.TB_FindCom.BackColor = Color.Blue;
                    this.TB_CurrentPage.ForeColor = Color.White;
                    this.TB_CurrentPage.BackColor = Color.Blue;
                    this.CB_CompreStockNum.BackColor = Color.Blue;
                    this.CB_CompreStockNum.ForeColor = Color.White;
                    this.CB_PageSize.BackColor = Color.Blue;
                    this.CB_PageSize.ForeColor = Color.White;
                    this.BT_Cancel.BackColor = Color.Blue;
                    this.BT_Cancel.ForeColor = Color.White;
                    this.BT_UpdateCom.BackColor = Color.Blue;
                    this.BT_UpdateCom.ForeColor = Color.White;
                    this.BT_FindCom.BackColor = Color.Blue;
                    this.BT_FindCom.ForeColor = Color.White;
                    this.BT_FirstPage.BackColor = Color.Blue;
                    this.BT_FirstPage.ForeColor = Color.White;
                    this.BT_PreviousPage.BackColor = Color.Blue;
                    this.BT_PreviousPage.ForeColor = Color.White;
                    this.BT_NextPage.BackColor = Color.Blue;
                    this.BT_NextPage.ForeColor = Color.White;
                    this.BT_LastPage.BackColor = Color.Blue;
                    this.BT_LastPage.ForeColor = Color.White;
                    this.BT_JumpPage.BackColor = Color.Blue;
                    this.BT_JumpPage.ForeColor = Color.White;
                    this.dataGridView1.BackgroundColor = Color.Blue;
                    this.dataGridView1.ForeColor = Color.Blue;
                    this.dataGridView1.EnableHeadersVisualStyles = false;
                    this.dataGridView1.DefaultCellStyle.BackColor = Color.Blue;
                    this.dataGridView1.DefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue;
                    this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Blue;
                    this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                    break;
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void GetTobaccoProduct_Form_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor has sized the form to the screen. Every position
            // below is computed from this.Width and this.Height and from neighbouring controls, so
            // the order of these assignments matters.
            set_load();

            // With a 1920x1080 screen, the grid becomes 1918 wide and 840 high, which leaves 240
            // pixels for the header area and the paging row.
            this.dataGridView1.Width = this.Width - 2;
            this.dataGridView1.Height = this.Height - 240;

            // Bottom edge of the grid. The paging row is placed a few pixels below it.
            Int32 y_dataGridView1 = this.dataGridView1.Location.Y + this.dataGridView1.Height;

            this.BT_Cancel.Left = 5;
            this.dataGridView1.Left = 1;

            this.BT_UpdateCom.Left = this.BT_Cancel.Right + 10;
            // The sync button takes the left position of the hidden edit button, next to the
            // cancel button.
            this.BT_TobaccoDataSync.Left = this.BT_UpdateCom.Left;

            // The search area is laid out from right to left: the find button against the grid's
            // right edge, then the filter combo, then the search box, each 10 pixels apart. Their
            // labels sit above them.
            this.BT_FindCom.Left = this.dataGridView1.Right - this.BT_FindCom.Width - 5;
            this.CB_CompreStockNum.Top = this.BT_Cancel.Top + this.label5.Height + 5;
            this.CB_CompreStockNum.Left = this.BT_FindCom.Left - this.CB_CompreStockNum.Width - 10;
            this.TB_FindCom.Top = this.BT_Cancel.Top + this.label1.Height + 5;
            this.TB_FindCom.Left = this.CB_CompreStockNum.Left - this.TB_FindCom.Width - 10;
            this.label1.Top = this.BT_Cancel.Top;
            this.label1.Left = this.TB_FindCom.Left;
            this.label5.Top = this.BT_Cancel.Top;
            this.label5.Left = this.CB_CompreStockNum.Left;

            CB_PageSize.Location = new Point(this.CB_PageSize.Location.X, y_dataGridView1 + 6);
            BT_FirstPage.Location = new Point(this.BT_FirstPage.Location.X, y_dataGridView1 + 5);
            BT_PreviousPage.Location = new Point(this.BT_PreviousPage.Location.X, y_dataGridView1 + 5);
            BT_NextPage.Location = new Point(this.BT_NextPage.Location.X, y_dataGridView1 + 5);
            BT_LastPage.Location = new Point(this.BT_LastPage.Location.X, y_dataGridView1 + 5);
            label3.Location = new Point(this.label3.Location.X, y_dataGridView1 + 10);
            TB_CurrentPage.Location = new Point(this.TB_CurrentPage.Location.X, y_dataGridView1 + 6);
            label4.Location = new Point(this.label4.Location.X, y_dataGridView1 + 10);
            BT_JumpPage.Location = new Point(this.BT_JumpPage.Location.X, y_dataGridView1 + 5);
            LB_PageExplain.Location = new Point(this.LB_PageExplain.Location.X, y_dataGridView1 + 10);
            LB_RecordExplain.Location = new Point(this.LB_RecordExplain.Location.X, y_dataGridView1 + 10);

            SetInterfaceStyle();


            this.TB_FindCom.Focus();

            //样式
            listprintstyle();
        }

        /// <summary>
        /// Closes the form and then resets the open flag and sets GlobalVar.Instance.mainSwiIntMode
        /// to true, so every close path that goes through here leaves the shared state the same
        /// way.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
            CommonParameters.Instance.isOpenGetTobaccoProductForm = false;
            GlobalVar.Instance.mainSwiIntMode = true;

        }
        /// <summary>
        /// 关闭按钮绑点击 事件（返回按钮的事件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FF_BT_Close_Click(object sender, EventArgs e)
        {
            // Sends the base form's close box through the same path as the back button, so the
            // shared flags are also reset then.
            this.BT_Cancel_Click(sender, e);
        }

        /// <summary>
        /// Changing the page size runs a new search. The current page is kept and clamped to the
        /// new page count.
        /// </summary>
        private void CB_PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BT_FindCom_Click(sender, e);
        }

        private void BT_FirstPage_Click(object sender, EventArgs e)
        {
            // Going to page 1 when there are no records still ends up on page 0 after the search.
            this.TB_CurrentPage.Text = "1";
            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// Goes back one page. Page 1 stays on 1 (0 is raised to 1), and an empty box or 0 becomes
        /// -1, which is clamped back to 0.
        /// </summary>
        private void BT_PreviousPage_Click(object sender, EventArgs e)
        {
            if (this.TB_CurrentPage.Text == "")
            {
                this.TB_CurrentPage.Text = "0";
            }
            Int32 curPage = Convert.ToInt32(this.TB_CurrentPage.Text) - 1;

            if (curPage < 0)
            {
                curPage = 0;
            }
            else if (curPage == 0)
            {
                curPage = 1;
            }

            this.TB_CurrentPage.Text = curPage.ToString();
            this.BT_FindCom_Click(sender, e);
        }

        private void BT_LastPage_Click(object sender, EventArgs e)
        {
            this.TB_CurrentPage.Text = pagetota.ToString();
            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// Goes forward one page. The search then clamps the result to pagetota, so pressing Next
        /// on the last page keeps the last page.
        /// </summary>
        private void BT_NextPage_Click(object sender, EventArgs e)
        {
            if (this.TB_CurrentPage.Text == "")
            {
                this.TB_CurrentPage.Text = "0";
            }
            Int32 curPage = Convert.ToInt32(this.TB_CurrentPage.Text) + 1;

            if (curPage < 0)
            {
                curPage = 0;
            }
            else if (curPage == 0)
            {
                curPage = 1;
            }

            this.TB_CurrentPage.Text = curPage.ToString();
            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// Jumps to the typed page. 0 becomes 1, and a page that is too large is clamped by the
        /// search.
        /// </summary>
        private void BT_JumpPage_Click(object sender, EventArgs e)
        {
            if (this.TB_CurrentPage.Text == "")
            {
                this.TB_CurrentPage.Text = "0";
            }
            Int32 curPage = Convert.ToInt32(this.TB_CurrentPage.Text);

            if (curPage < 0)
            {
                curPage = 0;
            }
            else if (curPage == 0)
            {
                curPage = 1;
            }

            this.TB_CurrentPage.Text = curPage.ToString();
            this.BT_FindCom_Click(sender, e);
        }

        private void TB_CurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.BT_JumpPage_Click(sender, e);
            }
        }

        /// <summary>
        /// 窗体鍵盤響應事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetTobaccoProduct_Form_KeyDown(object sender, KeyEventArgs e)
        {
            // This form-level handler gives F2 the edit action, moves Up and Down into the grid
            // when it isn't focused, and sends letter keys to the search box.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = true;//向对象发出事件处理结束指令（重要！必须指定为true，否则，本页面不会响应键盘事件））；

                    this.BT_UpdateCom_Click(sender, e);
                    break;

                case Keys.Up:
                    //判断焦点是否在 dataGridView1 控件上，如果没有焦点（还有焦点在窗体上），则先给DataGridView1获取焦点，否则无法响应按键；
                    if (!this.dataGridView1.Focused)
                    {
                        e.Handled = true;
                        this.dataGridView1.Focus();
                        // The original sender and key are passed on, so the first arrow press
                        // already moves the selection instead of only moving focus.
                        this.dataGridView1_KeyDown(sender, e);
                    }
                    break;

                case Keys.Down:
                    //判断焦点是否在 dataGridView1 控件上，如果没有焦点（还有焦点在窗体上），则先给DataGridView1获取焦点，否则无法响应按键；
                    if (!this.dataGridView1.Focused)
                    {
                        e.Handled = true;
                        this.dataGridView1.Focus();
                        this.dataGridView1_KeyDown(sender, e);
                    }
                    break;

                //响应字母键盘事件；
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.I:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.M:
                case Keys.N:
                case Keys.O:
                case Keys.P:
                case Keys.Q:
                case Keys.R:
                case Keys.S:
                case Keys.T:
                case Keys.U:
                case Keys.V:
                case Keys.W:
                case Keys.X:
                case Keys.Y:
                case Keys.Z:
                    //响应判断：如果除了dataGridView1控件外，其他控件均不能获得焦点，则将键盘输入值放置FindCustomer框中，
                    //此时如果还响应数字键盘，则不行，因为数字键盘要响应“部门门类”选择框的选择，
                    //此时，dataGridView1无法响应数字键盘；
                    if (!this.TB_FindCom.Focused)
                    {
                        e.Handled = true;

                        // HotKeyHelper turns the key event into text, which is added to the end of
                        // the search box; the box converts it to upper case. The search itself
                        // only runs when Enter or the button is pressed.
                        this.TB_FindCom.Text = this.TB_FindCom.Text + HotKeyHelper.GetStringKeyValue(e);

                        //光标在文本框最后面
                        this.TB_FindCom.Focus();
                        this.TB_FindCom.SelectionStart = this.TB_FindCom.Text.Length;
                        this.TB_FindCom.ScrollToCaret();
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs after the form is first shown. When a network connection is detected it opens the
        /// sync dialog modally and waits for it; otherwise it shows a short notice that local data
        /// is being used. In both cases it then runs the first search, which fills the grid.
        /// </summary>
        private void GetTobaccoProduct_Form_Shown(object sender, EventArgs e)
        {
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                TobaccoDataSync_Form TobaccoDataSync = new TobaccoDataSync_Form(false);
                TobaccoDataSync.ShowDialog();
                TobaccoDataSync.Dispose();
            }
            else
            {
                SmallTimerMessage_Form smallTimerMessage = new SmallTimerMessage_Form("当前是断网状态，无法进行数据同步，查询信息为本地数据！", 2000);
                smallTimerMessage.ShowDialog();
                smallTimerMessage.Dispose();
            }

            // The sender and arguments are null. BT_FindCom_Click does not read them, so this is
            // allowed.
            this.BT_FindCom_Click(null, null);
        }

        /// <summary>
        /// 只允许输入数字和退格键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_CurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)//输入退格键可以正常删除；不然输入退格，会被清楚调；
            {
                // The accepted range is the characters '0' to '9'. Together with backspace and
                // MaxLength 7, this keeps the page box parseable by Convert.ToInt32.
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sets the form size to the full bounds of the primary screen. Load derives the grid and
        /// paging positions from this size.
        /// </summary>
        private void setminsize()
        {
            this.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            this.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
        }

        /// <summary>
        /// Binds the same filter list again each time the dropdown opens. No selection-change
        /// handler is attached to this combo, so choosing a filter does not search until the user
        /// searches again.
        /// </summary>
        private void CB_CompreStockNum_DropDown(object sender, EventArgs e)
        {
            this.CB_CompreStockNum.DataSource = this.listComprehensiveStockNumShow;
            this.CB_CompreStockNum.DisplayMember = "TypeName";
            this.CB_CompreStockNum.ValueMember = "TypeValue";
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The click is checked through the clicked cell's row and column indexes. The edit flow
            // is started with null arguments and then searches again itself.
            if (e.RowIndex >= 0 && e.ColumnIndex == 17)//第17列超链接的索引，如果超链接不是在第17列，这个索引要改
            {
                this.BT_UpdateCom_Click(null, null);
            }
        }

        /// <summary>
        /// Manual sync runs only when a network connection is detected. It then searches again so
        /// the grid and totals show the synced data. Offline, a timed notice is shown with the
        /// value 2000 passed in, and the grid is left unchanged.
        /// </summary>
        private void BT_TobaccoDataSync_Click(object sender, EventArgs e)
        {
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                TobaccoDataSync_Form TobaccoDataSync = new TobaccoDataSync_Form(false);
                TobaccoDataSync.ShowDialog();
                TobaccoDataSync.Dispose();

                this.BT_FindCom_Click(null, null);
            }
            else
            {
                SmallTimerMessage_Form smallTimerMessage = new SmallTimerMessage_Form("当前是断网状态，无法进行数据同步！", 2000);
                smallTimerMessage.ShowDialog();
                smallTimerMessage.Dispose();
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Both checks keep the handler from touching an empty page or a grid with no current
            // row.
            if (this.List_TobaccoProductShow.Count > 0 && this.dataGridView1.CurrentRow != null)
            {
                if (e.KeyCode == Keys.Up)
                {
                    e.Handled = true;//向对象发出事件处理结束指令（重要！必须指定为true，否则，本页面不会响应键盘事件））；

                    for (int i = 0; i < this.List_TobaccoProductShow.Count; i++)
                    {
                        // The current row's position is found by comparing the value in cell 0
                        // with each item's id, so this depends on column 0 holding id. On the
                        // first row no item meets i >= 1, so the loop ends without moving.
                        if (this.dataGridView1.CurrentRow.Cells[0].Value.ToString() == this.List_TobaccoProductShow[i].id
                            && i >= 1)
                        {
                            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[i - 1].Cells[2];
                            this.dataGridView1.CurrentRow.Selected = true;
                            return;
                        }
                    }

                    // When no move was possible, the current cell is set to column 2 of the same
                    // row, keeping the cursor in the usual column.
                    this.dataGridView1.CurrentCell = this.dataGridView1.CurrentRow.Cells[2];
                }
                else if (e.KeyCode == Keys.Down)
                {
                    e.Handled = true;//向对象发出事件处理结束指令（重要！必须指定为true，否则，本页面不会响应键盘事件））；

                    for (int i = 0; i < this.List_TobaccoProductShow.Count; i++)
                    {
                        // A match on the last row fails the (i + 1) bound check, so Down on the
                        // last row stays put instead of going past the end.
                        if (this.dataGridView1.CurrentRow.Cells[0].Value.ToString() == this.List_TobaccoProductShow[i].id
                            && (i + 1) < this.List_TobaccoProductShow.Count)
                        {
                            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[i + 1].Cells[2];
                            this.dataGridView1.CurrentRow.Selected = true;
                            return;
                        }
                    }

                    this.dataGridView1.CurrentCell = this.dataGridView1.CurrentRow.Cells[2];
                }
            }
        }

        /// <summary>
        /// Applies the grid's fixed look: colors, fonts, borders, 38-pixel header and row height,
        /// centered text and read-only mode. The header height is allowed to change while the 38 is
        /// set and is locked again at the end, so the value set here stays.
        /// </summary>
        private void listprintstyle()
        {
            //设置表格列头，行头样式
            this.dataGridView1.RowHeadersVisible = true;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.ShowCellToolTips = true;

            //设置表格池底色
            this.dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");
            //设置表格线条色
            this.dataGridView1.GridColor = ColorTranslator.FromHtml("#E5E5E5");
            //设置行色
            this.dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");
            this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");
            //设置列字体样式
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 12, FontStyle.Bold);
            //设置列文字颜色
            this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            //设置行字体样式
            this.dataGridView1.RowsDefaultCellStyle.Font = new Font("微软雅黑", 12, FontStyle.Regular);
            //设置行文字颜色
            this.dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");

            //列头排序图标、表格线边框样式
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView1.ColumnHeadersHeight = 38;

            this.dataGridView1.RowTemplate.Height = 38;
            //字体位置
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // This loop only reaches columns that already exist when Load runs. Columns created by
            // binding later take their centering from ColumnHeadersDefaultCellStyle set above.
            for (int i = 0; i < this.dataGridView1.ColumnCount; i++)
            {
                this.dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            this.dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //其他
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false; //禁止用户添加行；
            this.dataGridView1.AllowUserToResizeColumns = true;//允许调整列宽度；
            this.dataGridView1.AllowUserToResizeRows = true;//允许调整行高度；
            this.dataGridView1.ScrollBars = ScrollBars.Both;//容许滚动条移动
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        /// <summary>
        /// Disposes the designer container, if one was created, and then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires all event handlers.
        /// CB_PageSize.SelectedIndexChanged is attached here, which is why the constructor detaches
        /// it while binding. BT_UpdateCom is hidden, so editing is reached through F2 or the grid
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.TB_FindCom = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.CB_PageSize = new ComboBox();
            this.BT_FirstPage = new Button();
            this.BT_PreviousPage = new Button();
            this.BT_NextPage = new Button();
            this.BT_LastPage = new Button();
            this.label3 = new Label();
            this.TB_CurrentPage = new TextBox();
            this.label4 = new Label();
            this.BT_JumpPage = new Button();
            this.LB_PageExplain = new Label();
            this.LB_RecordExplain = new Label();
            this.label2 = new Label();
            this.LB_GlobalStockNumberTotal = new Label();
            this.label6 = new Label();
            this.LB_GlobalCostTotal = new Label();
            this.LB_GlobalPriceTotal = new Label();
            this.label9 = new Label();
            this.LB_GlobalProfitTotal = new Label();
            this.label11 = new Label();
            this.label5 = new Label();
            this.CB_CompreStockNum = new ComboBox();
            this.BT_UpdateCom = new Button();
            this.BT_FindCom = new Button();
            this.BT_Cancel = new Button();
            this.BT_TobaccoDataSync = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            base.SuspendLayout();
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(639, 0x39);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x12b, 0x1b);
            this.label1.TabIndex = 3;
            this.label1.Text = "商品编码/短码/拼音码/商品名：";
            this.TB_FindCom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TB_FindCom.BackColor = Color.White;
            this.TB_FindCom.CharacterCasing = CharacterCasing.Upper;
            this.TB_FindCom.Location = new Point(0x28b, 0x53);
            this.TB_FindCom.Margin = new Padding(2, 3, 2, 3);
            this.TB_FindCom.MaxLength = 100;
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new Size(0x105, 0x22);
            this.TB_FindCom.TabIndex = 5;
            this.TB_FindCom.KeyDown += new KeyEventHandler(this.TB_FindCom_KeyDown);
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(0x20, 0xbb);
            this.dataGridView1.Margin = new Padding(2, 3, 2, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.Size = new Size(0x426, 0x1e3);
            this.dataGridView1.TabIndex = 8;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.CB_PageSize.BackColor = Color.FromArgb(0x6f, 130, 250);
            this.CB_PageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_PageSize.FlatStyle = FlatStyle.Flat;
            this.CB_PageSize.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.CB_PageSize.ForeColor = Color.White;
            this.CB_PageSize.FormattingEnabled = true;
            this.CB_PageSize.ItemHeight = 0x1b;
            this.CB_PageSize.Location = new Point(0x20, 0x2b0);
            this.CB_PageSize.Margin = new Padding(2, 3, 2, 3);
            this.CB_PageSize.Name = "CB_PageSize";
            this.CB_PageSize.Size = new Size(0x38, 0x23);
            this.CB_PageSize.TabIndex = 9;
            this.CB_PageSize.SelectedIndexChanged += new EventHandler(this.CB_PageSize_SelectedIndexChanged);
            this.BT_FirstPage.BackColor = Color.Transparent;
            this.BT_FirstPage.BackgroundImage = Resources.最前页;
            this.BT_FirstPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_FirstPage.FlatAppearance.BorderSize = 0;
            this.BT_FirstPage.FlatStyle = FlatStyle.Flat;
            this.BT_FirstPage.Font = new Font("微软雅黑", 10f);
            this.BT_FirstPage.ForeColor = Color.White;
            this.BT_FirstPage.Location = new Point(0x5d, 0x2b0);
            this.BT_FirstPage.Margin = new Padding(2, 3, 2, 3);
            this.BT_FirstPage.Name = "BT_FirstPage";
            this.BT_FirstPage.Size = new Size(0x26, 0x26);
            this.BT_FirstPage.TabIndex = 10;
            this.BT_FirstPage.UseVisualStyleBackColor = false;
            this.BT_FirstPage.Click += new EventHandler(this.BT_FirstPage_Click);
            this.BT_PreviousPage.BackColor = Color.Transparent;
            this.BT_PreviousPage.BackgroundImage = Resources.上一页;
            this.BT_PreviousPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_PreviousPage.FlatAppearance.BorderSize = 0;
            this.BT_PreviousPage.FlatStyle = FlatStyle.Flat;
            this.BT_PreviousPage.Font = new Font("微软雅黑", 10f);
            this.BT_PreviousPage.ForeColor = Color.White;
            this.BT_PreviousPage.Location = new Point(0x8a, 0x2b0);
            this.BT_PreviousPage.Margin = new Padding(2, 3, 2, 3);
            this.BT_PreviousPage.Name = "BT_PreviousPage";
            this.BT_PreviousPage.Size = new Size(0x26, 0x26);
            this.BT_PreviousPage.TabIndex = 11;
            this.BT_PreviousPage.UseVisualStyleBackColor = false;
            this.BT_PreviousPage.Click += new EventHandler(this.BT_PreviousPage_Click);
            this.BT_NextPage.BackColor = Color.Transparent;
            this.BT_NextPage.BackgroundImage = Resources.下一页;
            this.BT_NextPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_NextPage.FlatAppearance.BorderSize = 0;
            this.BT_NextPage.FlatStyle = FlatStyle.Flat;
            this.BT_NextPage.Font = new Font("微软雅黑", 10f);
            this.BT_NextPage.ForeColor = Color.White;
            this.BT_NextPage.Location = new Point(0xb9, 0x2b0);
            this.BT_NextPage.Margin = new Padding(2, 3, 2, 3);
            this.BT_NextPage.Name = "BT_NextPage";
            this.BT_NextPage.Size = new Size(0x26, 0x26);
            this.BT_NextPage.TabIndex = 12;
            this.BT_NextPage.UseVisualStyleBackColor = false;
            this.BT_NextPage.Click += new EventHandler(this.BT_NextPage_Click);
            this.BT_LastPage.BackColor = Color.Transparent;
            this.BT_LastPage.BackgroundImage = Resources.最后页;
            this.BT_LastPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_LastPage.FlatAppearance.BorderSize = 0;
            this.BT_LastPage.FlatStyle = FlatStyle.Flat;
            this.BT_LastPage.Font = new Font("微软雅黑", 10f);
            this.BT_LastPage.ForeColor = Color.White;
            this.BT_LastPage.Location = new Point(0xe4, 0x2b0);
            this.BT_LastPage.Margin = new Padding(2, 3, 2, 3);
            this.BT_LastPage.Name = "BT_LastPage";
            this.BT_LastPage.Size = new Size(0x26, 0x26);
            this.BT_LastPage.TabIndex = 13;
            this.BT_LastPage.UseVisualStyleBackColor = false;
            this.BT_LastPage.Click += new EventHandler(this.BT_LastPage_Click);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.Location = new Point(0x113, 0x2b4);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x20, 0x1b);
            this.label3.TabIndex = 0x37;
            this.label3.Text = "第";
            this.TB_CurrentPage.BackColor = Color.White;
            this.TB_CurrentPage.CharacterCasing = CharacterCasing.Upper;
            this.TB_CurrentPage.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TB_CurrentPage.Location = new Point(0x134, 0x2b0);
            this.TB_CurrentPage.Margin = new Padding(2, 3, 2, 3);
            this.TB_CurrentPage.MaxLength = 7;
            this.TB_CurrentPage.Name = "TB_CurrentPage";
            this.TB_CurrentPage.Size = new Size(0x33, 0x22);
            this.TB_CurrentPage.TabIndex = 0x38;
            this.TB_CurrentPage.KeyDown += new KeyEventHandler(this.TB_CurrentPage_KeyDown);
            this.TB_CurrentPage.KeyPress += new KeyPressEventHandler(this.TB_CurrentPage_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.Location = new Point(0x16f, 0x2b4);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x20, 0x1b);
            this.label4.TabIndex = 0x39;
            this.label4.Text = "页";
            this.BT_JumpPage.BackColor = Color.Transparent;
            this.BT_JumpPage.BackgroundImage = Resources.跳转;
            this.BT_JumpPage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_JumpPage.FlatAppearance.BorderSize = 0;
            this.BT_JumpPage.FlatStyle = FlatStyle.Flat;
            this.BT_JumpPage.Font = new Font("微软雅黑", 10f);
            this.BT_JumpPage.ForeColor = Color.White;
            this.BT_JumpPage.Location = new Point(0x192, 0x2b0);
            this.BT_JumpPage.Margin = new Padding(2, 3, 2, 3);
            this.BT_JumpPage.Name = "BT_JumpPage";
            this.BT_JumpPage.Size = new Size(0x4e, 0x26);
            this.BT_JumpPage.TabIndex = 0x3a;
            this.BT_JumpPage.UseVisualStyleBackColor = false;
            this.BT_JumpPage.Click += new EventHandler(this.BT_JumpPage_Click);
            this.LB_PageExplain.AutoSize = true;
            this.LB_PageExplain.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LB_PageExplain.Location = new Point(0x1e7, 0x2b4);
            this.LB_PageExplain.Margin = new Padding(2, 0, 2, 0);
            this.LB_PageExplain.Name = "LB_PageExplain";
            this.LB_PageExplain.Size = new Size(0x58, 0x1b);
            this.LB_PageExplain.TabIndex = 0x48;
            this.LB_PageExplain.Text = "共500页";
            this.LB_RecordExplain.AutoSize = true;
            this.LB_RecordExplain.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LB_RecordExplain.Location = new Point(0x241, 0x2b4);
            this.LB_RecordExplain.Margin = new Padding(2, 0, 2, 0);
            this.LB_RecordExplain.Name = "LB_RecordExplain";
            this.LB_RecordExplain.Size = new Size(0x10c, 0x1b);
            this.LB_RecordExplain.TabIndex = 0x49;
            this.LB_RecordExplain.Text = "显示1到20，共10000条记录";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.Location = new Point(0x20, 0x93);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x70, 0x1b);
            this.label2.TabIndex = 0x4b;
            this.label2.Text = "库存总量：";
            this.LB_GlobalStockNumberTotal.AutoSize = true;
            this.LB_GlobalStockNumberTotal.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LB_GlobalStockNumberTotal.Location = new Point(0x7d, 0x93);
            this.LB_GlobalStockNumberTotal.Margin = new Padding(2, 0, 2, 0);
            this.LB_GlobalStockNumberTotal.Name = "LB_GlobalStockNumberTotal";
            this.LB_GlobalStockNumberTotal.Size = new Size(0x18, 0x1b);
            this.LB_GlobalStockNumberTotal.TabIndex = 0x4c;
            this.LB_GlobalStockNumberTotal.Text = "0";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label6.Location = new Point(0xeb, 0x93);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x84, 0x1b);
            this.label6.TabIndex = 0x4d;
            this.label6.Text = "总进货金额：";
            this.LB_GlobalCostTotal.AutoSize = true;
            this.LB_GlobalCostTotal.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LB_GlobalCostTotal.Location = new Point(0x15e, 0x93);
            this.LB_GlobalCostTotal.Margin = new Padding(2, 0, 2, 0);
            this.LB_GlobalCostTotal.Name = "LB_GlobalCostTotal";
            this.LB_GlobalCostTotal.Size = new Size(0x18, 0x1b);
            this.LB_GlobalCostTotal.TabIndex = 0x4e;
            this.LB_GlobalCostTotal.Text = "0";
            this.LB_GlobalPriceTotal.AutoSize = true;
            this.LB_GlobalPriceTotal.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LB_GlobalPriceTotal.Location = new Point(0x265, 0x93);
            this.LB_GlobalPriceTotal.Margin = new Padding(2, 0, 2, 0);
            this.LB_GlobalPriceTotal.Name = "LB_GlobalPriceTotal";
            this.LB_GlobalPriceTotal.Size = new Size(0x18, 0x1b);
            this.LB_GlobalPriceTotal.TabIndex = 80;
            this.LB_GlobalPriceTotal.Text = "0";
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label9.Location = new Point(0x1ec, 0x93);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x84, 0x1b);
            this.label9.TabIndex = 0x4f;
            this.label9.Text = "总销售金额：";
            this.LB_GlobalProfitTotal.AutoSize = true;
            this.LB_GlobalProfitTotal.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LB_GlobalProfitTotal.Location = new Point(0x395, 0x93);
            this.LB_GlobalProfitTotal.Margin = new Padding(2, 0, 2, 0);
            this.LB_GlobalProfitTotal.Name = "LB_GlobalProfitTotal";
            this.LB_GlobalProfitTotal.Size = new Size(0x18, 0x1b);
            this.LB_GlobalProfitTotal.TabIndex = 0x52;
            this.LB_GlobalProfitTotal.Text = "0";
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label11.Location = new Point(0x322, 0x93);
            this.label11.Margin = new Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x84, 0x1b);
            this.label11.TabIndex = 0x51;
            this.label11.Text = "总预计毛利：";
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x3ba, 0x39);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x70, 0x1b);
            this.label5.TabIndex = 0x53;
            this.label5.Text = "综合库存：";
            this.CB_CompreStockNum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CB_CompreStockNum.BackColor = Color.White;
            this.CB_CompreStockNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_CompreStockNum.FormattingEnabled = true;
            this.CB_CompreStockNum.Location = new Point(0x394, 0x52);
            this.CB_CompreStockNum.Name = "CB_CompreStockNum";
            this.CB_CompreStockNum.Size = new Size(0x97, 0x23);
            this.CB_CompreStockNum.TabIndex = 0x55;
            this.CB_CompreStockNum.DropDown += new EventHandler(this.CB_CompreStockNum_DropDown);
            this.BT_UpdateCom.BackColor = Color.Transparent;
            this.BT_UpdateCom.BackgroundImage = Resources.修改商品;
            this.BT_UpdateCom.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_UpdateCom.FlatAppearance.BorderSize = 0;
            this.BT_UpdateCom.FlatStyle = FlatStyle.Flat;
            this.BT_UpdateCom.ForeColor = Color.White;
            this.BT_UpdateCom.Location = new Point(0xab, 0x30);
            this.BT_UpdateCom.Margin = new Padding(2, 3, 2, 3);
            this.BT_UpdateCom.Name = "BT_UpdateCom";
            this.BT_UpdateCom.Size = new Size(0x93, 0x37);
            this.BT_UpdateCom.TabIndex = 0x4a;
            this.BT_UpdateCom.UseVisualStyleBackColor = false;
            this.BT_UpdateCom.Visible = false;
            this.BT_UpdateCom.Click += new EventHandler(this.BT_UpdateCom_Click);
            this.BT_FindCom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_FindCom.BackColor = Color.Transparent;
            this.BT_FindCom.BackgroundImage = Resources.查询;
            this.BT_FindCom.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_FindCom.FlatAppearance.BorderSize = 0;
            this.BT_FindCom.FlatStyle = FlatStyle.Flat;
            this.BT_FindCom.ForeColor = Color.White;
            this.BT_FindCom.Location = new Point(0x435, 0x3f);
            this.BT_FindCom.Margin = new Padding(2, 3, 2, 3);
            this.BT_FindCom.Name = "BT_FindCom";
            this.BT_FindCom.Size = new Size(0x93, 0x37);
            this.BT_FindCom.TabIndex = 7;
            this.BT_FindCom.UseVisualStyleBackColor = false;
            this.BT_FindCom.Click += new EventHandler(this.BT_FindCom_Click);
            this.BT_Cancel.BackColor = Color.FromArgb(0x91, 0x91, 0x7d);
            this.BT_Cancel.BackgroundImage = Resources.返回;
            this.BT_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = FlatStyle.Flat;
            this.BT_Cancel.ForeColor = Color.White;
            this.BT_Cancel.Location = new Point(18, 0x30);
            this.BT_Cancel.Margin = new Padding(2, 3, 2, 3);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new Size(0x93, 0x37);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new EventHandler(this.BT_Cancel_Click);
            this.BT_TobaccoDataSync.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_TobaccoDataSync.BackColor = Color.Transparent;
            this.BT_TobaccoDataSync.BackgroundImage = Resources.全更新;
            this.BT_TobaccoDataSync.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_TobaccoDataSync.FlatAppearance.BorderSize = 0;
            this.BT_TobaccoDataSync.FlatStyle = FlatStyle.Flat;
            this.BT_TobaccoDataSync.ForeColor = Color.White;
            this.BT_TobaccoDataSync.Location = new Point(0xa9, 0x2f);
            this.BT_TobaccoDataSync.Margin = new Padding(2, 3, 2, 3);
            this.BT_TobaccoDataSync.Name = "BT_TobaccoDataSync";
            this.BT_TobaccoDataSync.Size = new Size(0x93, 0x37);
            this.BT_TobaccoDataSync.TabIndex = 0x56;
            this.BT_TobaccoDataSync.UseVisualStyleBackColor = false;
            this.BT_TobaccoDataSync.Click += new EventHandler(this.BT_TobaccoDataSync_Click);
            base.AutoScaleDimensions = new SizeF(120f, 120f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(0x4ca, 740);
            base.Controls.Add(this.BT_TobaccoDataSync);
            base.Controls.Add(this.CB_CompreStockNum);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.LB_GlobalProfitTotal);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.LB_GlobalPriceTotal);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.LB_GlobalCostTotal);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.LB_GlobalStockNumberTotal);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.BT_UpdateCom);
            base.Controls.Add(this.LB_RecordExplain);
            base.Controls.Add(this.LB_PageExplain);
            base.Controls.Add(this.BT_JumpPage);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.TB_CurrentPage);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.BT_LastPage);
            base.Controls.Add(this.BT_NextPage);
            base.Controls.Add(this.BT_PreviousPage);
            base.Controls.Add(this.BT_FirstPage);
            base.Controls.Add(this.CB_PageSize);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.BT_FindCom);
            base.Controls.Add(this.TB_FindCom);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.BT_Cancel);
            base.Margin = new Padding(2, 3, 2, 3);
            base.Name = "GetTobaccoProduct_Form";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "烟草商品管理";
            base.Title = "烟草商品管理";
            base.TopMost = false;
            base.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.GetTobaccoProduct_Form_Load);
            this.Shown += new EventHandler(this.GetTobaccoProduct_Form_Shown);
            this.KeyDown += new KeyEventHandler(this.GetTobaccoProduct_Form_KeyDown);
            base.Controls.SetChildIndex(this.BT_Cancel, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.TB_FindCom, 0);
            base.Controls.SetChildIndex(this.BT_FindCom, 0);
            base.Controls.SetChildIndex(this.dataGridView1, 0);
            base.Controls.SetChildIndex(this.CB_PageSize, 0);
            base.Controls.SetChildIndex(this.BT_FirstPage, 0);
            base.Controls.SetChildIndex(this.BT_PreviousPage, 0);
            base.Controls.SetChildIndex(this.BT_NextPage, 0);
            base.Controls.SetChildIndex(this.BT_LastPage, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.TB_CurrentPage, 0);
            base.Controls.SetChildIndex(this.label4, 0);
            base.Controls.SetChildIndex(this.BT_JumpPage, 0);
            base.Controls.SetChildIndex(this.LB_PageExplain, 0);
            base.Controls.SetChildIndex(this.LB_RecordExplain, 0);
            base.Controls.SetChildIndex(this.BT_UpdateCom, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.LB_GlobalStockNumberTotal, 0);
            base.Controls.SetChildIndex(this.label6, 0);
            base.Controls.SetChildIndex(this.LB_GlobalCostTotal, 0);
            base.Controls.SetChildIndex(this.label9, 0);
            base.Controls.SetChildIndex(this.LB_GlobalPriceTotal, 0);
            base.Controls.SetChildIndex(this.label11, 0);
            base.Controls.SetChildIndex(this.LB_GlobalProfitTotal, 0);
            base.Controls.SetChildIndex(this.label5, 0);
            base.Controls.SetChildIndex(this.CB_CompreStockNum, 0);
            base.Controls.SetChildIndex(this.BT_TobaccoDataSync, 0);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

    }
}
