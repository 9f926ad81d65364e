/*
 * Shows a paged, filterable list of the logged-in account's tobacco delivery orders in a grid, and
 * opens a detail dialog for one order. The constructor fills the page-size and status combo boxes
 * and sets a default date range. Load then sizes and styles the grid, places the pager row under
 * it and runs the first query. Every query path ends in BT_FindCom_Click: the search button, a
 * pager button, Enter in a text box, a page-size change, or return from the detail dialog.
 * BT_FindCom_Click validates the input, asks TobaccoLogisticsManager for the page named in
 * TB_CurrentPage and stores the totals and rows in the form's fields. It then calls
 * dataGridView1Show to rebind and label the grid, and the display, paging and keyboard handlers
 * all read those shared fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using FFormStyle;
using ClientBusinessBLL;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.CommodityForm.TobaccoLogistics
{
    /// <summary>
    /// 烟草物流单窗体
    /// </summary>
    public partial class TobaccoLogistics_Form : fForm
    {
        /// <summary>
        /// Rows of the page currently shown; it becomes the grid's DataSource, so grid row i shows
        /// element i, which dataGridView1_KeyDown relies on. dataGridView1Show replaces null with
        /// an empty list.
        /// </summary>
        List<ObdatroOrderInfo> listObdatroOrderInfo = new List<ObdatroOrderInfo>();
        /// <summary>
        /// Current 1-based page number; BT_FindCom_Click sets it from TB_CurrentPage and then from
        /// the currentPage the query result reports.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Rows per page, parsed from CB_PageSize's displayed text at each query; used here only to
        /// compute the shown record range.
        /// </summary>
        private int pageSize = 0;
        /// <summary>
        /// Total matching records from the last successful query, reset to 0 at the start of every
        /// query.
        /// </summary>
        private int recodetota = 0;
        /// <summary>
        /// Total page count from the last successful query; BT_LastPage_Click writes it into
        /// TB_CurrentPage, and 0 there is turned into page 1 by BT_FindCom_Click.
        /// </summary>
        private decimal pagetota = 0;
        private List<TypeShow> PageSizeShow = new List<TypeShow>();
        /// <summary>
        /// Backing list for CB_Status; the selected TypeValue is sent as the status filter.
        /// </summary>
        private List<TypeShow> StatusShow = new List<TypeShow>();

        /// <summary>
        /// 初始化PageSizeShow
        /// </summary>
        private void GetList_PageSizeShow()
        {
            // TypeValue and TypeName are the same digit string because BT_FindCom_Click parses
            // CB_PageSize.Text, the displayed name, with Convert.ToInt32, so any new entry's
            // TypeName must stay a plain integer.
            this.PageSizeShow = new List<TypeShow>();

            TypeShow typeShow = new TypeShow();
            typeShow.TypeValue = "20";
            typeShow.TypeName = "20";
            this.PageSizeShow.Add(typeShow);

            typeShow = new TypeShow();
            typeShow.TypeValue = "30";
            typeShow.TypeName = "30";
            this.PageSizeShow.Add(typeShow);

            typeShow = new TypeShow();
            typeShow.TypeValue = "50";
            typeShow.TypeName = "50";
            this.PageSizeShow.Add(typeShow);

            typeShow = new TypeShow();
            typeShow.TypeValue = "100";
            typeShow.TypeName = "100";
            this.PageSizeShow.Add(typeShow);
        }

        /// <summary>
        /// 初始化StatusShow
        /// </summary>
        private void GetList_StatusShow()
        {
            // The selected TypeValue, one of the strings 0 to 3, is passed as-is to
            // getTobaccoLogisticsOrderList; index 0 (全部) is the default chosen in the constructor.
            this.StatusShow = new List<TypeShow>();

            TypeShow typeShow = new TypeShow();
            typeShow.TypeValue = "0";
            typeShow.TypeName = "全部";
            this.StatusShow.Add(typeShow);

            typeShow = new TypeShow();
            typeShow.TypeValue = "1";
            typeShow.TypeName = "已入库";
            this.StatusShow.Add(typeShow);

            typeShow = new TypeShow();
            typeShow.TypeValue = "2";
            typeShow.TypeName = "未入库";
            this.StatusShow.Add(typeShow);

            typeShow = new TypeShow();
            typeShow.TypeValue = "3";
            typeShow.TypeName = "其他方式入库";
            this.StatusShow.Add(typeShow);
        }

        /// <summary>
        /// Sizes the form to the full bounds of the primary screen; Load derives the grid size from
        /// this.Width and this.Height, so the constructor calls this before Load runs.
        /// </summary>
        private void setminsize()
        {
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
        }

        /// <summary>
        /// Stops at the first failing field: it shows a modal message, disposes the dialog, moves
        /// focus to that control and returns false, so BT_FindCom_Click leaves the grid and page
        /// fields untouched.
        /// </summary>
        private bool InputCheck()
        {
            // Both date pickers are checked by their text, which follows the designer's custom
            // format yyyy-MM-dd HH:mm:ss, with check code "15"; the order number uses "3" and is
            // only checked when non-empty.
            if (!PublicStringHelper.StringCheckChar(TP_BeginTime.Text.Trim(), "15"))
            {
                SmallMessage_Form s_frm = new SmallMessage_Form("起止时间段不正确，请重新确定时间段！");
                s_frm.ShowDialog();
                s_frm.Dispose();
                TP_BeginTime.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TP_EndTime.Text.Trim(), "15"))
            {
                SmallMessage_Form s_frm = new SmallMessage_Form("起止时间段不正确，请重新确定时间段！");
                s_frm.ShowDialog();
                s_frm.Dispose();
                TP_EndTime.Focus();
                return false;
            }
            if (TB_OrderNo.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(TB_OrderNo.Text.Trim(), "3"))
            {
                SmallMessage_Form s_frm = new SmallMessage_Form("物流订单号不正确，只允许输入字母和数字，请重新输入！");
                s_frm.ShowDialog();
                s_frm.Dispose();
                TB_OrderNo.Focus();
                return false;
            }
            return true;
        }

        //界面数据
        private void dataGridView1Show()
        {
            // Rebuilds the grid and pager labels from the fields set by BT_FindCom_Click; a null
            // list, as when deserialization yields null, is treated like an empty page.
            if (listObdatroOrderInfo == null)
            {
                listObdatroOrderInfo = new List<ObdatroOrderInfo>();
            }

            TB_CurrentPage.Text = page.ToString();
            LB_PageExplain.Text = string.Format("共{0}页", pagetota.ToString());
            // The 0 to 0 range stays when page is 0 or the page has no rows. Example for a real page: page 3,
            // pageSize 20 and 7 rows give 显示41到47, with recodetota as the total.
            LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", recodetota.ToString());
            if (page > 0 && listObdatroOrderInfo.Count > 0)
            {
                LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", ((page - 1) * pageSize + 1).ToString(), ((page - 1) * pageSize + listObdatroOrderInfo.Count).ToString(), recodetota.ToString());
            }

            dataGridView1.DataSource = null;
            if (listObdatroOrderInfo != null && listObdatroOrderInfo.Count > 0)
            {
                dataGridView1.DataSource = listObdatroOrderInfo;
                // Columns are looked up by property name; a name that stops matching a property of
                // ObdatroOrderInfo makes Columns[...] return null and the assignment throw.
                dataGridView1.Columns["orderNo"].HeaderText = "订单号";
                dataGridView1.Columns["accountId"].HeaderText = "帐户ID";
                dataGridView1.Columns["orderDate"].HeaderText = "下单日期";
                dataGridView1.Columns["amountTradeOrder"].HeaderText = "订单金额";
                dataGridView1.Columns["quantOrder"].HeaderText = "订货数量";
                dataGridView1.Columns["delevererName"].HeaderText = "送货人";
                dataGridView1.Columns["delevererTel"].HeaderText = "送货员电话";
                dataGridView1.Columns["vehicleSign"].HeaderText = "车牌号";
                dataGridView1.Columns["supplierDesc"].HeaderText = "承运人";
                dataGridView1.Columns["supplierTel"].HeaderText = "承运人电话";
                dataGridView1.Columns["customerCode"].HeaderText = "烟草专卖证号";
                dataGridView1.Columns["customerName"].HeaderText = "商户名称";
                dataGridView1.Columns["consignorName"].HeaderText = "收货人";
                dataGridView1.Columns["customerTel"].HeaderText = "收货人电话";
                dataGridView1.Columns["customerAddr"].HeaderText = "收货人地址";
                dataGridView1.Columns["stockConfirmStatusExplain"].HeaderText = "状态";
                //控制哪些列显示不让用户看到
                dataGridView1.Columns["id"].Visible = false;
                dataGridView1.Columns["accountId"].Visible = false;
                dataGridView1.Columns["orderStatus"].Visible = false;
                dataGridView1.Columns["estimatedTime"].Visible = false;
                dataGridView1.Columns["stockConfirmStatus"].Visible = false;
                dataGridView1.Columns["startTime"].Visible = false;
                dataGridView1.Columns["endTime"].Visible = false;
                dataGridView1.Columns["statusArray"].Visible = false;
                dataGridView1.Columns["creator"].Visible = false;
                dataGridView1.Columns["createTime"].Visible = false;
                dataGridView1.Columns["lastModifiedBy"].Visible = false;
                dataGridView1.Columns["lastModifiedTime"].Visible = false;
                dataGridView1.Columns["comment"].Visible = false;
                dataGridView1.Columns["stockConfirmStatusExt"].Visible = false;
                dataGridView1.Columns["customerCode"].Visible = false;
                dataGridView1.Columns["customerName"].Visible = false;
                dataGridView1.Columns["customerAddr"].Visible = false;
                dataGridView1.Columns["operateState"].Visible = false;
                dataGridView1.Columns["operateStateExt"].Visible = false;
                // DisplayIndex only changes screen order; the Cells[n] indexes used below and in
                // the key handler still follow the bound column order.
                dataGridView1.Columns["orderNo"].DisplayIndex = 0;
                dataGridView1.Columns["orderDate"].DisplayIndex = 1;
                dataGridView1.Columns["amountTradeOrder"].DisplayIndex = 2;
                dataGridView1.Columns["quantOrder"].DisplayIndex = 3;
                dataGridView1.Columns["stockConfirmStatusExplain"].DisplayIndex = 4;
                dataGridView1.Columns["delevererName"].DisplayIndex = 5;
                dataGridView1.Columns["delevererTel"].DisplayIndex = 6;
                dataGridView1.Columns["vehicleSign"].DisplayIndex = 7;
                dataGridView1.Columns["supplierDesc"].DisplayIndex = 8;
                dataGridView1.Columns["supplierTel"].DisplayIndex = 9;
                dataGridView1.Columns["consignorName"].DisplayIndex = 10;
                dataGridView1.Columns["customerTel"].DisplayIndex = 11;
                dataGridView1.Columns["orderNo"].Width = 160;
                dataGridView1.Columns["supplierDesc"].Width = 240;
                // Cell index 1, the column CellClick opens, is drawn underlined in blue like a
                // link. Cell index 20, whose text is compared with the status names, turns green
                // for 已入库 and red for 未入库; other statuses keep the default color. Both indexes
                // follow the property order of ObdatroOrderInfo.
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells[1].Style.Font = new Font("宋体", 12, FontStyle.Underline);
                    dataGridView1.Rows[i].Cells[1].Style.ForeColor = Color.Blue;
                    if ("已入库".Equals(dataGridView1.Rows[i].Cells[20].Value.ToString()))
                    {
                        dataGridView1.Rows[i].Cells[20].Style.ForeColor = Color.ForestGreen;
                    }
                    else if ("未入库".Equals(dataGridView1.Rows[i].Cells[20].Value.ToString()))
                    {
                        dataGridView1.Rows[i].Cells[20].Style.ForeColor = Color.Red;
                    }
                }
                dataGridView1.ReadOnly = true;
            }
            else
            {
                // Keeps listObdatroOrderInfo non-null after display, which dataGridView1_KeyDown
                // reads without a null check.
                listObdatroOrderInfo = new List<ObdatroOrderInfo>();
            }
        }

        //防止闪屏
        private void DoubleBuffer(Control control)
        {
            // Walks the children and turns on DoubleBuffered for the listed types, matching the
            // exact runtime type name, so a subclass with another name is skipped with its
            // children. Listed containers, and TabPage (which is not buffered itself), are
            // recursed into so nested controls are covered.
            foreach (Control c in control.Controls)
            {
                Type t = c.GetType();
                if (t.Name.Equals("Button")
                    || t.Name.Equals("TextBox")
                    || t.Name.Equals("Label")
                    || t.Name.Equals("DateTimePicker")
                    || t.Name.Equals("Panel")
                    || t.Name.Equals("DataGridView")
                    || t.Name.Equals("SplitterPanel")
                    || t.Name.Equals("TabControl")
                    || t.Name.Equals("Label")
                    || t.Name.Equals("SplitContainer"))
                {
                    // Reflection with NonPublic|Instance is needed because Control.DoubleBuffered
                    // is protected; an exception here propagates to set_load, whose empty catch
                    // ends the whole pass and leaves later controls unchanged.
                    t.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                     | System.Reflection.BindingFlags.Instance).SetValue(c, true, null);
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

        //防止控件闪屏
        private void set_load()
        {
            // Turns on double buffering for the form through its own style flags, then for the
            // child controls; any failure is swallowed so loading continues.
            try
            {
                this.DoubleBuffered = true;
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                this.DoubleBuffer(this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void SetInterfaceStyle()
        {
            // Interface style "1" applies a black palette, "2" a blue one, and anything else keeps
            // the designer colors. Both cases set the same controls, so a control added to the
            // screen needs entries in each. Load calls listprintstyle right after this, and its
            // grid background, row colors, header font and header text color replace the ones set
            // here.
            string str = GlobalVar.Instance.interfacestyletype;

            switch (str)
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
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    label3.ForeColor = Color.White;
                    label4.ForeColor = Color.White;
                    label5.ForeColor = Color.White;
                    label8.ForeColor = Color.White;
                    LB_PageExplain.ForeColor = Color.White;
                    LB_RecordExplain.ForeColor = Color.White;
                    TB_OrderNo.ForeColor = Color.White;
                    TB_OrderNo.BackColor = Color.Black;
                    TB_CurrentPage.ForeColor = Color.White;
                    TB_CurrentPage.BackColor = Color.Black;
                    CB_Status.BackColor = Color.Black;
                    CB_Status.ForeColor = Color.White;
                    CB_PageSize.BackColor = Color.Black;
                    CB_PageSize.ForeColor = Color.White;
                    BT_Cancel.BackColor = Color.Black;
                    BT_Cancel.ForeColor = Color.White;
                    BT_FindCom.BackColor = Color.Black;
                    BT_FindCom.ForeColor = Color.White;
                    BT_FirstPage.BackColor = Color.Black;
                    BT_FirstPage.ForeColor = Color.White;
                    BT_PreviousPage.BackColor = Color.Black;
                    BT_PreviousPage.ForeColor = Color.White;
                    BT_NextPage.BackColor = Color.Black;
                    BT_NextPage.ForeColor = Color.White;
                    BT_LastPage.BackColor = Color.Black;
                    BT_LastPage.ForeColor = Color.White;
                    BT_JumpPage.BackColor = Color.Black;
                    BT_JumpPage.ForeColor = Color.White;
                    dataGridView1.BackgroundColor = Color.Black;
                    dataGridView1.ForeColor = Color.Black;
                    dataGridView1.EnableHeadersVisualStyles = false;
                    dataGridView1.DefaultCellStyle.BackColor = Color.Black; /*单元格背景色*/
                    dataGridView1.DefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Black; /*列头背景色*/
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Black; /*列头以左的区域*/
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
                    label2.ForeColor = Color.White;
                    label3.ForeColor = Color.White;
                    label4.ForeColor = Color.White;
                    label5.ForeColor = Color.White;
                    label8.ForeColor = Color.White;
                    LB_PageExplain.ForeColor = Color.White;
                    LB_RecordExplain.ForeColor = Color.White;
                    TB_OrderNo.ForeColor = Color.White;
                    TB_OrderNo.BackColor = Color.Blue;
                    TB_CurrentPage.ForeColor = Color.White;
                    TB_CurrentPage.BackColor = Color.Blue;
                    CB_Status.BackColor = Color.Blue;
                    CB_Status.ForeColor = Color.White;
                    CB_PageSize.BackColor = Color.Blue;
                    CB_PageSize.ForeColor = Color.White;
                    BT_Cancel.BackColor = Color.Blue;
                    BT_Cancel.ForeColor = Color.White;
                    BT_FindCom.BackColor = Color.Blue;
                    BT_FindCom.ForeColor = Color.White;
                    BT_FirstPage.BackColor = Color.Blue;
                    BT_FirstPage.ForeColor = Color.White;
                    BT_PreviousPage.BackColor = Color.Blue;
                    BT_PreviousPage.ForeColor = Color.White;
                    BT_NextPage.BackColor = Color.Blue;
                    BT_NextPage.ForeColor = Color.White;
                    BT_LastPage.BackColor = Color.Blue;
                    BT_LastPage.ForeColor = Color.White;
                    BT_JumpPage.BackColor = Color.Blue;
                    BT_JumpPage.ForeColor = Color.White;
                    dataGridView1.BackgroundColor = Color.Blue;
                    dataGridView1.ForeColor = Color.Blue;
                    dataGridView1.EnableHeadersVisualStyles = false;
                    dataGridView1.DefaultCellStyle.BackColor = Color.Blue; /*单元格背景色*/
                    dataGridView1.DefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue; /*列头背景色*/
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Blue; /*列头以左的区域*/
                    dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置列表显示样式
        /// </summary>
        private void listprintstyle()
        {
            // Gives the grid a fixed look: no wrapping, 38-pixel header and row height, centered
            // text, read-only and no new-row line. Header height mode leaves the designer's
            // AutoSize before ColumnHeadersHeight is set, since AutoSize computes the height
            // itself. It is then locked with DisableResizing, the last mode assigned.
            dataGridView1.RowHeadersVisible = true;
            dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.ShowCellToolTips = true;

            this.dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");                    //背景
            this.dataGridView1.GridColor = ColorTranslator.FromHtml("#E5E5E5");                          //线颜色
            this.dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");    //单号
            this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");  //双号

            //列标题
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Bold);
            this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            //内容
            this.dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular);
            this.dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            //边框
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //列标题高度
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView1.ColumnHeadersHeight = 38;
            //行高
            this.dataGridView1.RowTemplate.Height = 38;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Only reaches columns that exist when this runs; columns generated later by binding
            // get centered headers through ColumnHeadersDefaultCellStyle set above.
            for (int i = 0; i < this.dataGridView1.ColumnCount; i++)
            {
                this.dataGridView1.Columns[i].HeaderCell.Style.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
            }
            this.dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;

            dataGridView1.AllowUserToResizeColumns = true;
            dataGridView1.AllowUserToResizeRows = true;
            dataGridView1.ScrollBars = ScrollBars.Both;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        /// <summary>
        /// Adds one bit to the extended window style while keeping the base flags; it is read
        /// whenever the form's handle is created, so it applies to the whole form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// 烟草物流单窗体构造器
        /// </summary>
        public TobaccoLogistics_Form()
        {
            // InitializeComponent must come first because every later step touches designer
            // controls.
            InitializeComponent();
            setminsize();
            GetList_StatusShow();

            // The range runs from midnight one month back to midnight tomorrow, so all of today is
            // included; BT_FindCom_Click later sends only the yyyy-MM-dd part of each picker.
            DateTime now = DateTime.Now.Date;
            TP_BeginTime.Text = now.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss");
            TP_EndTime.Text = now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            GetList_PageSizeShow();

            TB_CurrentPage.Text = "0";
            // Assigning DataSource selects the first item and raises SelectedIndexChanged, which
            // would run a query from the constructor before Load has styled and placed the grid.
            // The handler is therefore detached while binding, and the first query runs from Load,
            // with CB_PageSize then showing 20.
            CB_PageSize.SelectedIndexChanged -= new EventHandler(CB_PageSize_SelectedIndexChanged);
            this.CB_PageSize.DataSource = PageSizeShow;
            this.CB_PageSize.DisplayMember = "TypeName";
            this.CB_PageSize.ValueMember = "TypeValue";
            CB_PageSize.SelectedIndexChanged += new EventHandler(CB_PageSize_SelectedIndexChanged);

            LB_PageExplain.Text = string.Format("共{0}页", "0");
            LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", "0");

            // CB_Status has no selection handler, so choosing a status does not query by itself;
            // its value is read at the next query.
            this.CB_Status.DataSource = this.StatusShow;
            this.CB_Status.DisplayMember = "TypeName";
            this.CB_Status.ValueMember = "TypeValue";
            this.CB_Status.SelectedIndex = 0;
        }

        /// <summary>
        /// 退出功能实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 改变页大小时重新查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CB_PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-queries with the new size but keeps the page number in TB_CurrentPage: on page 5
            // at 20 rows, picking 100 asks for page 5 of 100-row pages.
            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// 第一页功能实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_FirstPage_Click(object sender, EventArgs e)
        {
            TB_CurrentPage.Text = "1";
            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// 上一页功能实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_PreviousPage_Click(object sender, EventArgs e)
        {
            // Steps back one page, never below 1. Text 3 gives 2 and text 1 gives 0, which becomes
            // 1. Empty text becomes 0, then -1, then 0, which BT_FindCom_Click turns into 1.
            if (TB_CurrentPage.Text == "")
            {
                TB_CurrentPage.Text = "0";
            }
            int pag = Convert.ToInt32(TB_CurrentPage.Text) - 1;
            if (pag < 0)
            {
                pag = 0;
            }
            else if (pag == 0)
            {
                pag = 1;
            }
            TB_CurrentPage.Text = pag.ToString();
            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// 下一页功能实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_NextPage_Click(object sender, EventArgs e)
        {
            // Steps forward with no upper bound here: a page past the last is sent as is, and page
            // and TB_CurrentPage then come from the currentPage the result reports. Empty text
            // gives page 1.
            if (TB_CurrentPage.Text == "")
            {
                TB_CurrentPage.Text = "0";
            }
            int pag = Convert.ToInt32(TB_CurrentPage.Text) + 1;
            if (pag < 0)
            {
                pag = 0;
            }
            else if (pag == 0)
            {
                pag = 1;
            }
            TB_CurrentPage.Text = pag.ToString();
            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// 最后一页功能实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_LastPage_Click(object sender, EventArgs e)
        {
            // Uses the page count from the last query; with no results pagetota is 0, and
            // BT_FindCom_Click requests page 1 instead.
            TB_CurrentPage.Text = pagetota.ToString();
            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// 按回车键跳转外按钮失效问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_CurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Makes Enter in the page box behave like BT_JumpPage; the KeyEventArgs is passed
            // along as plain EventArgs.
            if (e.KeyCode == Keys.Enter)
            {
                BT_JumpPage_Click(sender, e);
            }
        }

        /// <summary>
        /// 输入页数为数字类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_CurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (character 8) and the digits 0 to 9 (codes 48 to 57) get through.
            // With MaxLength 7 a typed value is at most 9999999, which fits Convert.ToInt32.
            if (e.KeyChar != 8)
            {
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 跳转功能实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_JumpPage_Click(object sender, EventArgs e)
        {
            // Normalizes the typed page: empty becomes 0 and then 1, and 0 becomes 1; a page
            // beyond the last is sent as typed, and the shown page comes from the result.
            if (TB_CurrentPage.Text == "")
            {
                TB_CurrentPage.Text = "0";
            }
            int pag = Convert.ToInt32(TB_CurrentPage.Text);
            if (pag < 0)
            {
                pag = 0;
            }
            else if (pag == 0)
            {
                pag = 1;
            }
            TB_CurrentPage.Text = pag.ToString();

            this.BT_FindCom_Click(sender, e);
        }

        /// <summary>
        /// 回车功能实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_OrderNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the order-number box runs a query with the current filters.
            if (e.KeyCode == Keys.Enter)
            {
                this.BT_FindCom_Click(sender, e);
            }
        }

        /// <summary>
        /// 界面注册load方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TobaccoLogistics_Form_Load(object sender, EventArgs e)
        {
            // Buffering is set up first. The grid is then placed at the left edge and sized from
            // the full-screen form, leaving 300 pixels of height for the rows above and below it.
            // Theme and list styles are applied before the first bind so the generated rows pick
            // them up.
            set_load();
            TB_OrderNo.Focus();
            dataGridView1.Left = 2;
            dataGridView1.Width = this.Width - 10;
            dataGridView1.Height = this.Height - 300;
            //设置颜色
            this.SetInterfaceStyle();
            this.listprintstyle();

            // Puts the pager row under the grid, changing only Y. setpointy is the grid's bottom
            // edge; offsets of 5 for 38-pixel buttons, 6 for the 34–35-pixel boxes and 10 for
            // 27-pixel labels put every center 23 to 24 pixels below it.
            int setpointy = dataGridView1.Location.Y + dataGridView1.Height;

            CB_PageSize.Location = new System.Drawing.Point(CB_PageSize.Location.X, setpointy + 6);
            BT_FirstPage.Location = new System.Drawing.Point(BT_FirstPage.Location.X, setpointy + 5);
            BT_PreviousPage.Location = new System.Drawing.Point(BT_PreviousPage.Location.X, setpointy + 5);
            BT_NextPage.Location = new System.Drawing.Point(BT_NextPage.Location.X, setpointy + 5);
            BT_LastPage.Location = new System.Drawing.Point(BT_LastPage.Location.X, setpointy + 5);
            label8.Location = new System.Drawing.Point(label8.Location.X, setpointy + 10);
            TB_CurrentPage.Location = new System.Drawing.Point(TB_CurrentPage.Location.X, setpointy + 6);
            label5.Location = new System.Drawing.Point(label5.Location.X, setpointy + 10);
            BT_JumpPage.Location = new System.Drawing.Point(BT_JumpPage.Location.X, setpointy + 5);
            LB_PageExplain.Location = new System.Drawing.Point(LB_PageExplain.Location.X, setpointy + 10);
            LB_RecordExplain.Location = new System.Drawing.Point(LB_RecordExplain.Location.X, setpointy + 10);

            // Runs the first query with the default filters; focus goes back to the order-number
            // box afterwards because BT_FindCom_Click leaves it on the grid.
            BT_FindCom_Click(sender, e);

            TB_OrderNo.Focus();
        }

        /// <summary>
        /// 查看功能实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on clicks in column index 1, whose value is the order key for
            // getTobaccoLogisticsOrderInfo; the call must return true and give a non-null detail.
            // The clicked cell is already current when CellClick fires. After the modal dialog
            // closes, the list is queried again with the same filters and page.
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                ObdatroOrderInfoShow obdatroOrderInfoShow = null;
                if (TobaccoLogisticsManager.getTobaccoLogisticsOrderInfo(dataGridView1.CurrentCell.Value.ToString(), out obdatroOrderInfoShow) && obdatroOrderInfoShow != null)
                {
                    TobaccoLogisticsInfo_Form frm = new TobaccoLogisticsInfo_Form(obdatroOrderInfoShow);
                    frm.ShowDialog();
                    frm.Dispose();
                    this.BT_FindCom_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// 加方向键能控制dataGridview内容滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TobaccoLogistics_Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Up or Down pressed while another control has focus moves focus to the grid and
            // forwards the key to dataGridView1_KeyDown, so one press both focuses the grid and
            // moves one row.
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    if (!this.dataGridView1.Focused)
                    {
                        e.Handled = true;
                        this.dataGridView1.Focus();
                        this.dataGridView1_KeyDown(sender, e);
                    }
                    break;
                // Uses the current cell's value whatever its column; the arrow handling keeps the
                // current cell in column 1, the column CellClick uses. The null checks make F2 do
                // nothing on an empty grid, and the list is re-queried after the dialog.
                case Keys.F2:
                    e.Handled = true;
                    ObdatroOrderInfoShow tlOrder = null;
                    if (dataGridView1.CurrentCell != null && dataGridView1.CurrentCell.Value != null
                        && TobaccoLogisticsManager.getTobaccoLogisticsOrderInfo(dataGridView1.CurrentCell.Value.ToString(), out tlOrder) && tlOrder != null)
                    {
                        TobaccoLogisticsInfo_Form frm = new TobaccoLogisticsInfo_Form(tlOrder);
                        frm.ShowDialog();
                        frm.Dispose();
                        this.BT_FindCom_Click(sender, e);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 控制dataGridview内容滚动的方向键事件实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Replaces the grid's own arrow movement. It finds the current row by matching cell
            // index 0 against each item's id, then makes column 1 of the row above or below
            // current and selects that row. At the first or last row no index passes the bound
            // check, so column 1 of the same row becomes current. With 3 rows, Down on row 2 stays
            // and Down on row 0 reaches row 1.
            if (listObdatroOrderInfo.Count > 0 && dataGridView1.CurrentRow != null)
            {
                if (e.KeyCode == Keys.Up)
                {
                    e.Handled = true;
                    for (int i = 0; i < listObdatroOrderInfo.Count; i++)
                    {
                        if (dataGridView1.CurrentRow.Cells[0].Value.ToString() == listObdatroOrderInfo[i].id && i >= 1)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i - 1].Cells[1];
                            dataGridView1.CurrentRow.Selected = true;
                            return;
                        }
                    }
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells[1];
                }
                else if (e.KeyCode == Keys.Down)
                {
                    e.Handled = true;
                    for (int i = 0; i < listObdatroOrderInfo.Count; i++)
                    {
                        if (dataGridView1.CurrentRow.Cells[0].Value.ToString() == listObdatroOrderInfo[i].id && i + 1 < listObdatroOrderInfo.Count)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i + 1].Cells[1];
                            dataGridView1.CurrentRow.Selected = true;
                            return;
                        }
                    }
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells[1];
                }
            }
        }

        /// <summary>
        /// 由于状态下拉框开启可编辑选项程序会出异常报错，因此做下述操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CB_Status_DropDown(object sender, EventArgs e)
        {
            // Reassigns the same StatusShow list and member names each time the list drops down;
            // the chosen value is still read through SelectedValue at query time.
            CB_Status.DataSource = StatusShow;
            CB_Status.DisplayMember = "TypeName";
            CB_Status.ValueMember = "TypeValue";
        }

        /// <summary>
        /// 定义查询按钮被单击的事件及事件处理程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_FindCom_Click(object sender, EventArgs e)
        {
            // Focus goes to the grid first so that after any query Up and Down reach
            // dataGridView1_KeyDown directly; nothing else happens if InputCheck fails.
            this.dataGridView1.Focus();
            if (InputCheck())
            {
                // Empty or 0 page text means page 1; TB_CurrentPage is the single source of the
                // requested page for every paging path.
                if (this.TB_CurrentPage.Text == "" || this.TB_CurrentPage.Text == "0")
                {
                    this.TB_CurrentPage.Text = "1";
                }
                this.page = Convert.ToInt32(this.TB_CurrentPage.Text);
                this.pageSize = Convert.ToInt32(this.CB_PageSize.Text);
                // Totals and rows are reset before the call, so a failed call or a null pageBean
                // shows 0 pages, 0 records and an empty grid, while page keeps the requested
                // number.
                this.recodetota = 0;
                this.pagetota = 0;
                this.listObdatroOrderInfo = new List<ObdatroOrderInfo>();

                // If parsing fails the value stays DateTime.MinValue, formatted as 0001-01-01;
                // only the date part is sent, so the picker times do not affect the query.
                DateTime starTime;
                DateTime.TryParse(TP_BeginTime.Text.Trim(), out starTime);
                DateTime endTime;
                DateTime.TryParse(TP_EndTime.Text.Trim(), out endTime);
                string startU = "";
                string endU = "";
                startU = starTime.ToString("yyyy-MM-dd");
                endU = endTime.ToString("yyyy-MM-dd");

                PageBean pageBean = null;
                // Queries for the account in GlobalVar.Instance.accountid with the page, page
                // size, status value and date strings. On success the reported currentPage
                // replaces page, and recordList is turned into a string and deserialized into the
                // row list. A false return shows a timed busy message instead.
                if (TobaccoLogisticsManager.getTobaccoLogisticsOrderList(GlobalVar.Instance.accountid, this.page, this.pageSize, this.CB_Status.SelectedValue.ToString(), startU, endU, out pageBean))
                {
                    if (pageBean != null)
                    {
                        this.pagetota = pageBean.pageCount;
                        this.page = pageBean.currentPage;
                        this.recodetota = pageBean.totalCount;
                        this.listObdatroOrderInfo = JsonUtil.JsonString2Object<List<ObdatroOrderInfo>>(pageBean.recordList.ToString());
                    }
                }
                else
                {
                    SmallTimerMessage_Form my_form = new SmallTimerMessage_Form("系统繁忙，请稍后再试！", 2000);
                    my_form.ShowDialog();
                    my_form.Dispose();
                }
                // Runs after success and failure alike, writing page back into TB_CurrentPage and
                // refreshing both labels.
                this.dataGridView1Show();
            }
        }
    }
}
