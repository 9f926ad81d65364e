/*
 * Shows the line items of one order in a read-only grid. The constructor stores the caller's rows
 * and fills two small lookup lists. On Load the form turns on double buffering, places itself on
 * the primary screen, styles the grid, and only then builds and binds the display rows. Each
 * source row becomes a display row with two-decimal text copies of its numbers, product details
 * fetched per row from the business layer, and two status names picked by the digits of its
 * isRefund string. Rows matching one fixed product code skip the lookup and get a fixed name
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Entities;
using ClientBusinessBLL;

namespace WindowsFormsUI2.MainForm
{
    public partial class MainShowSubTransDetail_Form : FFormStyle.fForm
    {
        /// <summary>
        /// Rows handed in by the caller, kept by reference. dataGridView2Show reads them on Load
        /// and replaces them with an empty list when no display rows come out.
        /// </summary>
        List<SubTransDetail> List_SubTransDetail = new List<SubTransDetail>();
        /// <summary>
        /// Display rows bound to the grid, rebuilt from scratch on every dataGridView2Show call.
        /// </summary>
        List<SubTransDetailShow> List_SubTransDetailShow = new List<SubTransDetailShow>();

        /// <summary>
        /// Lookup tables indexed by position. Each value string matches its list index, and
        /// dataGridView2Show picks entries by converting an isRefund digit straight to an index, so
        /// the order of the entries matters.
        /// </summary>
        List<TypeShow> RefundShow = new List<TypeShow>();
        List<TypeShow> TransTypeShow = new List<TypeShow>();

        public MainShowSubTransDetail_Form(List<SubTransDetail> list)
        {
            this.InitializeComponent();
            List_SubTransDetail = list;
            // Both lookup lists must be filled before Load fires, because dataGridView2Show
            // indexes them for every row.
            GetList_RefundShow();
            GetList_TransTypeShow();
        }

        //退款状态
        void GetList_RefundShow()
        {
            // Rebuilds the list from scratch, so calling it again gives the same three entries
            // rather than duplicates. Indexes 0, 1 and 2 are the only valid values for the second
            // isRefund character.
            RefundShow = new List<TypeShow>();
            TypeShow showNo = new TypeShow();
            showNo.TypeValue = "0";
            showNo.TypeName = "无";
            RefundShow.Add(showNo);

            TypeShow showOne = new TypeShow();
            showOne.TypeValue = "1";
            showOne.TypeName = "全额退款";
            RefundShow.Add(showOne);

            TypeShow showTwo = new TypeShow();
            showTwo.TypeValue = "2";
            showTwo.TypeName = "部分退款";
            RefundShow.Add(showTwo);
        }
        //订单类型
        void GetList_TransTypeShow()
        {
            // Indexes 0 and 1 are the only valid values for the first isRefund character.
            TransTypeShow = new List<TypeShow>();
            TypeShow showNo = new TypeShow();
            showNo.TypeValue = "0";
            showNo.TypeName = "交易订单";
            TransTypeShow.Add(showNo);

            TypeShow showOne = new TypeShow();
            showOne.TypeValue = "1";
            showOne.TypeName = "退款订单";
            TransTypeShow.Add(showOne);
        }

        ///获取商品
        void dataGridView2Show()
        {
            dataGridView2.DataSource = null;
            List_SubTransDetailShow = new List<SubTransDetailShow>();

            // A null or empty input falls through with an empty display list, which leads to the
            // reset branch below and leaves the grid unbound.
            if (List_SubTransDetail != null && List_SubTransDetail.Count > 0)
            {
                foreach (SubTransDetail sub in List_SubTransDetail)
                {
                    //优惠
                    if (sub.comCode == "000000000000000000")
                    {
                        // For the fixed code no product lookup is made. Unit, size and both cost
                        // texts are blank, although the raw cost numbers are still copied.
                        SubTransDetailShow subInfo = new SubTransDetailShow();

                        subInfo.subTransCode = sub.subTransCode;
                        subInfo.accountId = sub.accountId;
                        subInfo.clientTransCode = sub.clientTransCode;
                        subInfo.comCode = sub.comCode;
                        subInfo.comName = "优惠立减";
                        subInfo.comUnit = "";
                        subInfo.comSize = "";
                        subInfo.transNumber = sub.transNumber;
                        // "f2" gives two decimal places using the current culture's separator,
                        // e.g. 3 becomes "3.00" and 2.5 becomes "2.50".
                        subInfo.strTransNumber = sub.transNumber.ToString("f2");
                        subInfo.transPrice = sub.transPrice;
                        subInfo.strTransPrice = sub.transPrice.ToString("f2");
                        subInfo.transTotal = sub.transTotal;
                        subInfo.strTransTotal = sub.transTotal.ToString("f2");
                        subInfo.transCost = sub.transCost;
                        subInfo.strTransCost = "";
                        subInfo.transCostTotal = sub.transCostTotal;
                        subInfo.strTransCostTotal = "";
                        subInfo.combinationCode = sub.combinationCode;
                        subInfo.isRefund = sub.isRefund;
                        // isRefund is read as a string of digit characters: the first indexes
                        // TransTypeShow and the second indexes RefundShow, e.g. "12" yields
                        // TransTypeShow[1] and RefundShow[2]. A string shorter than two
                        // characters, a non-digit, or a digit past the end of the list throws here
                        // and aborts building the whole grid.
                        subInfo.isRefundNO1Name = TransTypeShow[Convert.ToInt32(sub.isRefund[0].ToString())].TypeName;
                        subInfo.isRefundNO2Name = RefundShow[Convert.ToInt32(sub.isRefund[1].ToString())].TypeName;
                        subInfo.refundNumber = sub.refundNumber;
                        subInfo.strRefundNumber = sub.refundNumber.ToString("f2");
                        List_SubTransDetailShow.Add(subInfo);
                    }
                    else
                    {
                        // A new business-layer object is created for every row that is not the
                        // fixed code, so each such row costs one separate product lookup.
                        ClientBLLBaseOp shopCom = new ClientBLLBaseOp();
                        SubTransDetailShow subInfo = new SubTransDetailShow();

                        subInfo.subTransCode = sub.subTransCode;
                        subInfo.accountId = sub.accountId;
                        subInfo.clientTransCode = sub.clientTransCode;
                        subInfo.comCode = sub.comCode;
                        // The row's own name is the fallback kept when the lookup returns no name;
                        // unit and size then stay unset.
                        subInfo.comName = sub.comName;

                        Shop_ComInfo info = new Shop_ComInfo();
                        // The lookup is keyed by the row's product code plus the globally held
                        // account id, not the row's own accountId.
                        info = shopCom.GetProductInfoByID(sub.comCode, GlobalVar.Instance.accountid);
                        if (info.ComName != null)
                        {
                            subInfo.comName = info.ComName;
                            subInfo.comUnit = info.ComUnit;
                            subInfo.comSize = info.ComSize;
                        }
                        subInfo.transNumber = sub.transNumber;
                        subInfo.strTransNumber = sub.transNumber.ToString("f2");
                        subInfo.transPrice = sub.transPrice;
                        subInfo.strTransPrice = sub.transPrice.ToString("f2");
                        subInfo.transTotal = sub.transTotal;
                        subInfo.strTransTotal = sub.transTotal.ToString("f2");
                        subInfo.transCost = sub.transCost;
                        subInfo.strTransCost = sub.transCost.ToString("f2");
                        subInfo.transCostTotal = sub.transCostTotal;
                        subInfo.strTransCostTotal = sub.transCostTotal.ToString("f2");
                        subInfo.combinationCode = sub.combinationCode;
                        subInfo.isRefund = sub.isRefund;
                        subInfo.isRefundNO1Name = TransTypeShow[Convert.ToInt32(sub.isRefund[0].ToString())].TypeName;
                        subInfo.isRefundNO2Name = RefundShow[Convert.ToInt32(sub.isRefund[1].ToString())].TypeName;
                        subInfo.refundNumber = sub.refundNumber;
                        subInfo.strRefundNumber = sub.refundNumber.ToString("f2");
                        List_SubTransDetailShow.Add(subInfo);
                    }
                }
            }
            if (List_SubTransDetailShow != null)
            {
                if (List_SubTransDetailShow.Count > 0)
                {
                    // Binding generates one column per public property of SubTransDetailShow,
                    // named after that property. Each name lookup below returns null and throws if
                    // a property is renamed or removed.
                    dataGridView2.DataSource = List_SubTransDetailShow;
                    dataGridView2.Columns["subTransCode"].HeaderText = "序号";
                    dataGridView2.Columns["accountId"].HeaderText = "账户ID";
                    dataGridView2.Columns["clientTransCode"].HeaderText = "订单号";
                    dataGridView2.Columns["comCode"].HeaderText = "商品编码";
                    dataGridView2.Columns["comName"].HeaderText = "商品名称";
                    dataGridView2.Columns["comUnit"].HeaderText = "商品单位";
                    dataGridView2.Columns["comSize"].HeaderText = "商品规格";
                    dataGridView2.Columns["transNumber"].HeaderText = "交易数量";
                    dataGridView2.Columns["strTransNumber"].HeaderText = "交易数量";

                    dataGridView2.Columns["transPrice"].HeaderText = "交易单价";
                    dataGridView2.Columns["strTransPrice"].HeaderText = "交易单价";
                    dataGridView2.Columns["transTotal"].HeaderText = "交易小计";
                    dataGridView2.Columns["strTransTotal"].HeaderText = "交易小计";
                    dataGridView2.Columns["transCost"].HeaderText = "成本";
                    dataGridView2.Columns["strTransCost"].HeaderText = "成本";
                    dataGridView2.Columns["transCostTotal"].HeaderText = "成本小计";
                    dataGridView2.Columns["strTransCostTotal"].HeaderText = "成本小计";

                    dataGridView2.Columns["combinationCode"].HeaderText = "组合支付ID";
                    dataGridView2.Columns["isRefund"].HeaderText = "是否退款ID";

                    dataGridView2.Columns["isRefundNO1Name"].HeaderText = "订单类型";
                    dataGridView2.Columns["isRefundNO2Name"].HeaderText = "是否退款";

                    dataGridView2.Columns["refundNumber"].HeaderText = "退款数量";
                    dataGridView2.Columns["strRefundNumber"].HeaderText = "已退款数量";

                    // Of the columns named here, only subTransCode, clientTransCode, comName,
                    // comUnit, comSize, strTransNumber and strTransPrice stay visible. The raw
                    // numeric columns are hidden in favour of their formatted text twins.
                    dataGridView2.Columns["accountId"].Visible = false;
                    dataGridView2.Columns["comCode"].Visible = false;
                    dataGridView2.Columns["transNumber"].Visible = false;
                    dataGridView2.Columns["transPrice"].Visible = false;
                    dataGridView2.Columns["transTotal"].Visible = false;
                    dataGridView2.Columns["transCost"].Visible = false;
                    dataGridView2.Columns["transCostTotal"].Visible = false;
                    dataGridView2.Columns["strTransCost"].Visible = false;
                    dataGridView2.Columns["strTransCostTotal"].Visible = false;

                    dataGridView2.Columns["combinationCode"].Visible = false;
                    dataGridView2.Columns["isRefund"].Visible = false;
                    dataGridView2.Columns["isRefundNO1Name"].Visible = false;
                    dataGridView2.Columns["refundNumber"].Visible = false;
                    dataGridView2.Columns["strTransTotal"].Visible = false;

                    dataGridView2.Columns["isRefundNO2Name"].Visible = false;
                    dataGridView2.Columns["strRefundNumber"].Visible = false;

                    dataGridView2.Columns["comName"].Width = 240;

                    dataGridView2.ReadOnly = true;
                }
                else
                {
                    // With no display rows, both lists are reset to empty, and the grid stays
                    // unbound from the null assignment at the top.
                    List_SubTransDetail = new List<SubTransDetail>();
                    List_SubTransDetailShow = new List<SubTransDetailShow>();
                }
            }
        }

        #region  设置双缓冲
        /// <summary>  
        /// 设置窗体双缓冲  
        /// </summary>  
        private void DoubleBuffer(Control control)
        {
            // Only direct children are visited here; nested controls are reached through the
            // recursive calls below.
            foreach (Control c in control.Controls)
            {
                System.Type ctype = c.GetType();
                // Matching uses the exact runtime type name, so a subclass with a different name
                // is skipped and its children are not walked.
                if (ctype.Name.Equals("Button") || ctype.Name.Equals("TextBox") || ctype.Name.Equals("Label") || ctype.Name.Equals("DateTimePicker") || ctype.Name.Equals("Panel") || ctype.Name.Equals("DataGridView") || ctype.Name.Equals("SplitterPanel") || ctype.Name.Equals("TabControl") || ctype.Name.Equals("Label") || ctype.Name.Equals("SplitContainer"))
                {
                    // DoubleBuffered is protected on Control, so it is set through reflection with
                    // NonPublic binding. If GetProperty returns null the call throws, and the
                    // catch in set_load then ends the walk for the remaining controls.
                    ctype.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(c, true, null);
                    // Only container types are descended into; a DataGridView or TextBox is
                    // buffered itself, but its children are not visited.
                    if (ctype.Name.Equals("Panel") || ctype.Name.Equals("SplitterPanel") || ctype.Name.Equals("TabControl") || ctype.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(c);
                    }
                }
                else if (ctype.Name.Equals("TabPage"))
                {
                    // A TabPage is not buffered itself, but its children are.
                    DoubleBuffer(c);
                }
            }
        }
        #endregion

        private void set_load()
        {
            // Any exception from the reflection walk is swallowed, so the form still opens,
            // possibly with only some of its controls buffered.
            try
            {

                this.DoubleBuffered = true;// 设置本窗体  
                // Together these styles make the form paint itself in one buffered pass without a
                // separate background erase.
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景.  
                SetStyle(ControlStyles.DoubleBuffer, true); // 双缓冲  
                DoubleBuffer(this);

            }
            catch
            {

            }
        }

        #region 样式
        /// <summary>
        /// Applies the fixed look of dataGridView2. It runs before binding in Load, so the header
        /// alignment loop reaches only the columns that exist at that moment, while the default
        /// cell styles also cover columns generated later.
        /// </summary>
        private void listprintstyle()
        {
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.ShowCellToolTips = true;

            this.dataGridView2.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");//设置表背景色
            this.dataGridView2.GridColor = ColorTranslator.FromHtml("#E5E5E5");//设置表分隔线的颜色

            this.dataGridView2.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");
            this.dataGridView2.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");

            this.dataGridView2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");

            this.dataGridView2.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            this.dataGridView2.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");

            this.dataGridView2.BorderStyle = BorderStyle.None;
            this.dataGridView2.CellBorderStyle = DataGridViewCellBorderStyle.Single;//边框线设为单窄线

            this.dataGridView2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//边框线设为单窄线
            this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//边框线设为单窄线
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // The 38-pixel header height holds because the size mode ends as DisableResizing;
            // under AutoSize the height would be recomputed.
            this.dataGridView2.ColumnHeadersHeight = 38;

            this.dataGridView2.RowTemplate.Height = 38;//设置表行的高度
            this.dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//表头文字居中
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//防止出现滚动条时表头文字位置左移

            for (int i = 0; i < this.dataGridView2.ColumnCount; i++)//逐列表头设置
            {
                this.dataGridView2.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//单元格内容左右居中
            }
            this.dataGridView2.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//表格内容左右居中
            this.dataGridView2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView2.ReadOnly = true;//单元格变为只读状态
            this.dataGridView2.AllowUserToAddRows = false;//删除列表最末端的空行
            this.dataGridView2.AllowUserToResizeColumns = true;//允许改变列宽
            this.dataGridView2.AllowUserToResizeRows = true;//允许改变行高
            this.dataGridView2.ScrollBars = ScrollBars.Both;//滚动条状态
            // The last assignment to ColumnHeadersHeightSizeMode wins, so the earlier
            // EnableResizing settings have no lasting effect.
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }
        #endregion

        /// <summary>
        /// Style is applied before binding, so columns generated by binding pick up the default
        /// cell styles set here.
        /// </summary>
        private void MainShowSubTransDetail_Form_Load(object sender, EventArgs e)
        {
            set_load();

            //窗体定位
            Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 6;
            // Centres the form horizontally and places it a sixth of the way down the primary
            // screen. For example, a 1920x1080 screen and a form 989 pixels wide give Top 180 and
            // Left 960 - 494 = 466, using integer division.
            Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            listprintstyle();
            // Rows are built only here, so the grid is filled once each time the form loads.
            dataGridView2Show();
        }
    }
}
