using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClientBusinessBLL;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using System.Speech.Synthesis;
using ClientBusinessBLL.Utilities;
using WindowsFormsUI2.MessageForm;
using ClassLibrary.UIShow;
using ThoughtWorks.QRCode.Codec;
using ClassLibrary;
namespace WindowsFormsUI2.MemberForm
{
    public partial class GetPromotionalProducts_Form : FFormStyle.fForm
    {
        /// <summary>
        /// member may be null, in which case the labels keep the blanks and zeros set below and an
        /// exchange is refused until a lookup succeeds.
        /// </summary>
        public GetPromotionalProducts_Form(Member member)
        {
            InitializeComponent();

            // Keeping the passed member lets an exchange go ahead without a phone lookup on this
            // screen.
            currentExchangeMember = member;

            // These overwrite the sample values the layout code puts in the labels, so nothing
            // shows before real data arrives.
            LB_MemberName.Text = "";
            LB_MemberPhone.Text = "";
            LB_MemberPoints.Text = "0";
            LB_NeedfulPoints.Text = "0";
            LB_MarketValueTotal.Text = "￥0.00元";

            if (member != null)
            {
                LB_MemberPhone.Text = string.IsNullOrEmpty(member.phone) ? "" : member.phone;
                LB_MemberName.Text = string.IsNullOrEmpty(member.username) ? "" : member.username;
                if (member.memberIntegrations != null && member.memberIntegrations.Count > 0)
                {
                    // Picks the first integration whose subject equals the current account id; if
                    // there is none, the points label stays "0", and the exchange check then
                    // rejects any positive total.
                    MemberIntegration memberIntegration = member.memberIntegrations.Where(t => { return GlobalVar.Instance.accountid.Equals(t.integrationSubject); }).FirstOrDefault();
                    if (memberIntegration != null)
                    {
                        // BT_PointExchange_Click later parses this label text back to a double, so
                        // it must hold only the number.
                        LB_MemberPoints.Text = memberIntegration.integration.ToString();
                    }
                }
            }

            //每页显示多少行
            GetList_PageSizeShow();
            // "0" is a sentinel that BT_FindCom_Click turns into page 1 on the first query.
            TB_CurrentPage.Text = "0";
            // Setting DataSource raises SelectedIndexChanged, which would call BT_FindCom_Click
            // and hit the server before Load; the handler is detached for the binding and
            // reattached right after.
            this.CB_PageSize.SelectedIndexChanged -= new System.EventHandler(this.CB_PageSize_SelectedIndexChanged);
            this.CB_PageSize.DataSource = PageSizeShow;
            this.CB_PageSize.DisplayMember = "TypeName";
            this.CB_PageSize.ValueMember = "TypeValue";
            this.CB_PageSize.SelectedIndexChanged += new System.EventHandler(this.CB_PageSize_SelectedIndexChanged);

            //配置共页数
            LB_PageExplain.Text = string.Format("共{0}页", "0");
            // Placeholder counts until the first query result is rendered by dataGridView1Show.
            LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", "0");

             
        }


        #region 成员变量

        /// <summary>
        /// 记录是否兑换成功
        /// </summary>
        public bool isExchange = false;


        #region 商品表相关

        //查询出的可兑换商品对应的列表
        List<PromotionalProduct> listPromotionalProduct= new List<PromotionalProduct>();
        //分页相关
        //当前是第几页
        private int page;
        //每页显示的行数
        private int pageSize;
        //总共的记录数
        private int recodetota;
        //总共的页数
        private decimal pagetota;

        //列表
        private List<TypeShow> PageSizeShow = new List<TypeShow>();
        #endregion

        #region 兑换相关

        //兑换的积分
        double marketValueTotal;
        /// <summary>
        /// Sum of the rows' costPriceTotal, rounded to 2 decimals at each step in getAllTotalInfo;
        /// no label displays it.
        /// </summary>
        double costPriceTotal;
        /// <summary>
        /// Points needed for the whole list, rounded to whole points; BT_PointExchange_Click
        /// compares it with the member's points, so every list change must be followed by
        /// getAllTotalInfo or the check uses a stale sum.
        /// </summary>
        double exchangeCostTotal;
        //需要兑换的商品列表
        private List<ExChangePromotionalProductShow> listExChangePromotionalProductShow = new List<ExChangePromotionalProductShow>();
        //会员的积分
        //当前选中要进行积分兑换的会员
        private Member currentExchangeMember = null;

        #endregion
        #endregion

        #region 相关事件
        /// <summary>
        /// Styles both grids, then lays the controls out relative to the form's maximized size, and
        /// only then runs the first catalogue query so that the first page is bound into an
        /// already-styled grid.
        /// </summary>
        private void GetPromotionalProducts_Form_Load(object sender, EventArgs e)
        {
            //商品列表样式设置
            dataGridView_ExchangeStyle();
            //商品表样式
            dataGridView1Style();

            //左侧位置调整为以会员信息标题为基准
            dataGridView_Exchange.Height = this.Height - label8.Location.Y - label8.Height -2 - 2 - label4.Height - 2 - BT_PointExchange.Height - 12;
            //该两行的起始Y位置
            int height = dataGridView_Exchange.Location.Y + dataGridView_Exchange.Height + 2;
            // The totals row sits 2 pixels under the resized exchange grid, and all four of its
            // controls share one Y so that they line up.
            label4.Location = new Point(label4.Location.X, height);
            LB_NeedfulPoints.Location = new Point(LB_NeedfulPoints.Location.X, height);
            label5.Location = new Point(label5.Location.X, height);
            LB_MarketValueTotal.Location = new Point(LB_MarketValueTotal.Location.X, height);
            // The button row goes one label height plus 4 pixels below the totals row.
            height = height + label4.Height + 4;
            BT_PointExchange.Location = new Point(BT_PointExchange.Location.X, height);
            BT_ClearExchangeList.Location = new Point(BT_ClearExchangeList.Location.X, height);

            //右侧位置调整
            //相关宽度适配（预留20的像素间距在两侧）
            this.dataGridView1.Width = this.Width - 20 - dataGridView_Exchange.Width - 4 - 20;
            // Both grids get the same height so that their bottoms line up with the totals row on
            // the left and the paging row on the right.
            this.dataGridView1.Height = dataGridView_Exchange.Height;
            //右侧下方底部功能栏调整
            LB_PageExplain.Location = new Point(LB_PageExplain.Location.X, label4.Location.Y);
            LB_RecordExplain.Location = new Point(LB_RecordExplain.Location.X, label4.Location.Y);
            // The offsets 13, 11 and 17 differ because the combo/text box, the 38-pixel buttons
            // and the small labels have different heights and are centred on one line.
            CB_PageSize.Location = new Point(CB_PageSize.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 13);
            TB_CurrentPage.Location = new Point(TB_CurrentPage.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 13);

            BT_FirstPage.Location = new Point(BT_FirstPage.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 11);
            BT_PreviousPage.Location = new Point(BT_PreviousPage.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 11);
            BT_NextPage.Location = new Point(BT_NextPage.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 11);
            BT_LastPage.Location = new Point(BT_LastPage.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 11);
            BT_JumpPage.Location = new Point(BT_JumpPage.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 11);

            label10.Location = new Point(label10.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 17);
            label9.Location = new Point(label9.Location.X, LB_PageExplain.Location.Y + LB_PageExplain.Height + 17);

            // Loads page 1 straight away; TB_CurrentPage is "0" here, which BT_FindCom_Click turns
            // into 1.
            BT_FindCom_Click(sender, e);

            // The query above moves focus to dataGridView1, so focus is handed back to the product
            // search box.
            TB_FindCom.Focus();
        }
        /// <summary>
        /// 查找会员事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_FindMember_Click(object sender, EventArgs e)
        {
            // Empty input does nothing; input of the wrong form only shows a message; only an
            // 11-character string made of characters in PublicStringHelper.ZFArrTel reaches the
            // server.
            TB_FindKey.Focus();
            if (!string.IsNullOrEmpty(TB_FindKey.Text.Trim()))
            {
                // Both tests are needed: StringCheckChar checks the characters and the Length test
                // the count, so "1380013800" (10 characters) is rejected.
                if (PublicStringHelper.StringCheckChar(TB_FindKey.Text.Trim(), PublicStringHelper.ZFArrTel) && TB_FindKey.Text.Trim().Length == 11)
                {
                    // Checked first so that an offline machine gets a clear message instead of a
                    // failed query.
                    if (NetworkUtilities.isThereANetworkConnection().isThereANetworkConnection)
                    {
                        PageBean pageBean = null;
                        // Requests page 1 with 10 records filtered by the typed phone; only the
                        // first record returned is used.
                        if (!MemberManager.GetMemberByPage(GlobalVar.Instance.accountid, TB_FindKey.Text.Trim(), 1, 10, out pageBean))
                        {
                            //加载时失败提示
                            SmallTimerMessage_Form a = new SmallTimerMessage_Form("查询会员信息失败！", 2000);
                            a.ShowDialog();
                            a.Dispose();
                            return;
                        }
                        else
                        {
                            if (pageBean != null)
                            {
                                // recordList is turned back into JSON text with ToString and
                                // deserialized into members.
                                List<Member> listMember = JsonUtil.JsonString2Object<List<Member>>(pageBean.recordList.ToString());
                                // The search box is cleared once the server answers, whether or
                                // not a member matched.
                                TB_FindKey.Text = "";
                                if (listMember != null && listMember.Count > 0)
                                {
                                    // Switching member leaves the current exchange list as it is,
                                    // so items picked earlier stay and are charged to the new
                                    // member.
                                    currentExchangeMember = listMember[0];
                                    LB_MemberPhone.Text = string.IsNullOrEmpty(listMember[0].phone) ? "" : listMember[0].phone;
                                    LB_MemberName.Text = string.IsNullOrEmpty(listMember[0].username) ? "" : listMember[0].username;
                                    LB_MemberPoints.Text = "0";
                                    if (listMember[0].memberIntegrations != null && listMember[0].memberIntegrations.Count > 0)
                                    {
                                        MemberIntegration memberIntegration = listMember[0].memberIntegrations.Where(t => { return GlobalVar.Instance.accountid.Equals(t.integrationSubject); }).FirstOrDefault();
                                        if (memberIntegration != null)
                                        {
                                            LB_MemberPoints.Text = memberIntegration.integration.ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    //加载时失败提示
                                    SmallTimerMessage_Form a = new SmallTimerMessage_Form("没有此手机号的会员！", 2000);
                                    a.ShowDialog();
                                    a.Dispose();
                                    return;

                                }
                            }
                            else
                            {
                                //加载时失败提示
                                SmallTimerMessage_Form a = new SmallTimerMessage_Form("没有此手机号的会员！", 2000);
                                a.ShowDialog();
                                a.Dispose();
                                return;
                            }

                        }
                    }
                    else
                    {
                        // Each failure path shows a 2-second message and returns without touching
                        // the current member.
                        SmallTimerMessage_Form a = new SmallTimerMessage_Form("当前网络不可用，请稍后再试！", 2000);
                        a.ShowDialog();
                        a.Dispose();
                        return;
                    }
                }
                else
                {
                    // A wrong format leaves the previous member and the typed text in place.
                    SmallTimerMessage_Form a = new SmallTimerMessage_Form("会员手机号只能为11位数字！", 2000);
                    a.ShowDialog();
                    a.Dispose();
                }

            }
        }


        #region 列表加载

        /// <summary>
        /// 每页显示行数的选项
        /// </summary>
        private void GetList_PageSizeShow()
        {
            // The values must stay numeric strings, because BT_FindCom_Click parses
            // CB_PageSize.Text with Convert.ToInt32.
            PageSizeShow = new List<TypeShow>();
            PageSizeShow.Add(new TypeShow { TypeValue = "20", TypeName = "20" });
            PageSizeShow.Add(new TypeShow { TypeValue = "30", TypeName = "30" });
            PageSizeShow.Add(new TypeShow { TypeValue = "50", TypeName = "50" });
            PageSizeShow.Add(new TypeShow { TypeValue = "100", TypeName = "100" });
        }

        /// <summary>
        /// 列表数据展示
        /// </summary>
        private void dataGridView1Show()
        {
            if (listPromotionalProduct == null) listPromotionalProduct = new List<PromotionalProduct>();

            // Writes back the page the server actually returned, so the box and the data agree
            // even when another page was requested.
            TB_CurrentPage.Text = page.ToString();
            LB_PageExplain.Text = string.Format("共{0}页", pagetota.ToString());
            // This default is used when page is 0; for page > 0 it is replaced with the real
            // range.
            LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", recodetota.ToString());
            if (page > 0)
            {
                // Example: page 3, pageSize 20, 15 rows returned gives "显示41到55" of recodetota
                // records; using Count keeps a short last page correct.
                LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", ((page - 1) * pageSize + 1).ToString(),
                    ((page - 1) * pageSize + listPromotionalProduct.Count).ToString(),
                    recodetota.ToString());
            }

            // Clearing the source first forces the columns to be regenerated from
            // PromotionalProduct on each query.
            dataGridView1.DataSource = null;
            if (listPromotionalProduct != null && listPromotionalProduct.Count > 0)
            {
                dataGridView1.DataSource = listPromotionalProduct;

                // Columns are looked up by property name of PromotionalProduct; renaming a
                // property breaks these lookups.
                dataGridView1.Columns["comCode"].HeaderText = "编码";
                dataGridView1.Columns["comName"].HeaderText = "名称";
                dataGridView1.Columns["comUnit"].HeaderText = "单位";
                dataGridView1.Columns["comCategory"].HeaderText = "分类";
                dataGridView1.Columns["comStock"].HeaderText = "库存";
                dataGridView1.Columns["marketValue"].HeaderText = "市场价";
                dataGridView1.Columns["exchangeCost"].HeaderText = "所需积分";

                dataGridView1.Columns["id"].Visible = false;
                dataGridView1.Columns["warehouseId"].Visible = false;
                dataGridView1.Columns["sponsorId"].Visible = false;
                dataGridView1.Columns["costPrice"].Visible = false;
                dataGridView1.Columns["deleteState"].Visible = false;
                dataGridView1.Columns["changeAuthority"].Visible = false;
                dataGridView1.Columns["creator"].Visible = false;
                dataGridView1.Columns["createTime"].Visible = false;
                dataGridView1.Columns["updateTime"].Visible = false;
                dataGridView1.Columns["lastModifiedBy"].Visible = false;
                dataGridView1.Columns["comment"].Visible = false;
                
                // comCategory gets a header and is then hidden, so it never shows.
                dataGridView1.Columns["comCategory"].Visible = false;

                // DisplayIndex only changes the visual order; code that indexes cells by number
                // still uses the collection order.
                dataGridView1.Columns["comCode"].DisplayIndex = 0;
                dataGridView1.Columns["comName"].DisplayIndex = 1;
                dataGridView1.Columns["comUnit"].DisplayIndex = 2;
                dataGridView1.Columns["exchangeCost"].DisplayIndex = 3;
                dataGridView1.Columns["comStock"].DisplayIndex = 4;
                dataGridView1.Columns["marketValue"].DisplayIndex = 5;

                // comName takes the width the other visible columns leave, minus 4, but never less
                // than 240; for example a 768-wide grid with the other columns totalling 500 gives
                // 264, while a total of 600 gives 240 and relies on the horizontal scroll bar.
                int value = dataGridView1.Width - dataGridView1.Columns["comCode"].Width - dataGridView1.Columns["comUnit"].Width - dataGridView1.Columns["exchangeCost"].Width - dataGridView1.Columns["comStock"].Width - dataGridView1.Columns["marketValue"].Width - 4;

                dataGridView1.Columns["comName"].Width =  value < 240 ? 240 : value; ;

                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    // Colours the cell at collection index 10 in every row; the index follows
                    // property order, not the DisplayIndex set above.
                    dataGridView1.Rows[i].Cells[10].Style.ForeColor = Color.MediumVioletRed;//比如设置为红色
                }

                // Read-only so that double-click and Enter only add items and never edit the
                // catalogue.
                dataGridView1.ReadOnly = true;
            }
            else
                listPromotionalProduct = new List<PromotionalProduct>();

        }


        /// <summary>
        /// 商品列表样式
        /// </summary>
        private void dataGridView_ExchangeStyle()
        {
            // Runs in Load before any binding, so the grid then holds only the designer's Delete
            // column; the per-column loop and the Columns[0] setting below apply to that column
            // alone.
            dataGridView_Exchange.RowHeadersVisible = false;
            //关掉用户选中单元格时表头变色的那个属性
            //否则EnableHeadersVisualStyles改变无用
            dataGridView_Exchange.EnableHeadersVisualStyles = false;
            //这是为了防止有1列时，第一行不是自动变换行间距
            dataGridView_Exchange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            //列标题行不换行
            dataGridView_Exchange.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //列数据行自动换行，会影响行高（RowTemplate属性高度为准），因此必须加上下面的两行代码来固定行高
            dataGridView_Exchange.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Fixed colours for the exchange grid; dataGridView_ExchangeShow does not restyle, so
            // these hold after every rebind.
            dataGridView_Exchange.BackgroundColor = ColorTranslator.FromHtml("#D6E8EC");

            dataGridView_Exchange.GridColor = ColorTranslator.FromHtml("#FFFFFF");
            dataGridView_Exchange.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F2F2F2");
            dataGridView_Exchange.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F7F7F7");
            dataGridView_Exchange.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            dataGridView_Exchange.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#6E7DF4");
            dataGridView_Exchange.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            dataGridView_Exchange.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            dataGridView_Exchange.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");
            dataGridView_Exchange.BorderStyle = BorderStyle.None;
            dataGridView_Exchange.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridView_Exchange.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView_Exchange.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //数据充满表格并铺满整个DataGridView列
            dataGridView_Exchange.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView_Exchange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // Header height 36 and row height 50 leave room for wrapped product names, since data
            // cells wrap.
            dataGridView_Exchange.ColumnHeadersHeight = 36;
            dataGridView_Exchange.RowTemplate.Height = 50;
            //设置列表头和数据格内容居中对齐方式
            dataGridView_Exchange.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The header height mode is changed several times in this method; the last assignment
            // wins and keeps the header at 36.
            dataGridView_Exchange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Only header cells of columns that exist now are centred; columns generated later
            // rely on ColumnHeadersDefaultCellStyle for alignment.
            for (int i = 0; i < dataGridView_Exchange.ColumnCount; i++)
            {
                dataGridView_Exchange.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dataGridView_Exchange.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_Exchange.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_Exchange.AllowUserToAddRows = false;//不允许行中添加任何数据
            dataGridView_Exchange.ScrollBars = ScrollBars.Vertical;
            dataGridView_Exchange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //选中后变色
            dataGridView_Exchange.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#0078D7");
            dataGridView_Exchange.GridColor = ColorTranslator.FromHtml("#C1DADD");
            dataGridView_Exchange.BorderStyle = BorderStyle.None;
            dataGridView_Exchange.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridView_Exchange.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView_Exchange.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //禁止编辑
            dataGridView_Exchange.ReadOnly = true;
            // Read-only here; dataGridView_ExchangeShow lifts this on bind and then locks every
            // column except the quantity column.
            dataGridView_Exchange.AllowUserToAddRows = false;
            //DataGridView左侧的列的宽度是否允许用户拖动。 
            dataGridView_Exchange.AllowUserToResizeColumns = true;
            //DataGirdView上侧的行的高度是否允许用户拖动
            dataGridView_Exchange.AllowUserToResizeRows = false;
            //默认光标选中最后一行
            if (dataGridView_Exchange.RowCount > 0)
                dataGridView_Exchange.Rows[dataGridView_Exchange.Rows.Count - 1].Selected = true;
            //去掉第一列的列宽调整功能
            dataGridView_Exchange.Columns[0].Resizable = DataGridViewTriState.False;
        }

        /// <summary>
        /// 商品表样式
        /// </summary>
        private void dataGridView1Style()
        {
            // Like the exchange grid, this runs before dataGridView1 has columns, so the loop
            // below finds none and centring comes from the default header style.
            dataGridView1.RowHeadersVisible = false;
            //关掉用户选中单元格时表头变色的那个属性
            //否则EnableHeadersVisualStyles改变无用
            dataGridView1.EnableHeadersVisualStyles = false;
            //这是为了防止有1列时，第一行不是自动变换行间距
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            //列标题行不换行
            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //列数据行不换行
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //支持气泡显示
            dataGridView1.ShowCellToolTips = true;
            dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");

            dataGridView1.GridColor = ColorTranslator.FromHtml("#E5E5E5");
            dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular);
            dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            dataGridView1.BorderStyle = BorderStyle.None;
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersHeight = 38;
            dataGridView1.RowTemplate.Height = 38;
            //设置列表头和数据格内容居中对齐方式
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // ColumnCount is 0 at Load time, so this loop only matters if the method is called
            // after a bind.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //禁止编辑
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            //DataGridView左侧的列的宽度是否允许用户拖动。 
            dataGridView1.AllowUserToResizeColumns = true;
            //DataGirdView上侧的行的高度是否允许用户拖动
            dataGridView1.AllowUserToResizeRows = true;

            // Both scroll bars, because comName can be held at its 240 minimum and overflow the
            // grid's width.
            dataGridView1.ScrollBars = ScrollBars.Both;

            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        /// <summary>
        /// A new page size re-queries with the page number still in TB_CurrentPage; the server's
        /// currentPage then replaces it.
        /// </summary>
        private void CB_PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            BT_FindCom_Click(sender, e);
        }
        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_FirstPage_Click(object sender, EventArgs e)
        {
            // Jumps to page 1 and re-queries.
            TB_CurrentPage.Text = "1";
            BT_FindCom_Click(sender, e);
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_PreviousPage_Click(object sender, EventArgs e)
        {
            // An empty box counts as 0.
            if (TB_CurrentPage.Text == "")
            {
                TB_CurrentPage.Text = "0";
            }
            // From "1" this gives 0, raised to 1; from "0" it gives -1, clamped to 0, which
            // BT_FindCom_Click then turns into 1. Either way the request never goes below page 1.
            int num = Convert.ToInt32(TB_CurrentPage.Text) - 1;
            if (num < 0)
            {
                num = 0;
            }
            else if (num == 0)
            {
                num = 1;
            }

            TB_CurrentPage.Text = num.ToString();
            BT_FindCom_Click(sender, e);
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_NextPage_Click(object sender, EventArgs e)
        {
            if (TB_CurrentPage.Text == "")
            {
                TB_CurrentPage.Text = "0";
            }
            // There is no upper bound here; on page 5 of 5 the request goes out for page 6, and
            // the page the server reports back is what gets shown.
            int num = Convert.ToInt32(TB_CurrentPage.Text) + 1;
            if (num < 0)
            {
                num = 0;
            }
            else if (num == 0)
            {
                num = 1;
            }

            TB_CurrentPage.Text = num.ToString();
            BT_FindCom_Click(sender, e);
        }
        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_LastPage_Click(object sender, EventArgs e)
        {
            // pagetota is 0 before any data, which BT_FindCom_Click turns into page 1.
            TB_CurrentPage.Text = pagetota.ToString();
            BT_FindCom_Click(sender, e);
        }

        private void TB_CurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the page box acts as the jump button.
            if (e.KeyCode == Keys.Enter)
            {
                BT_JumpPage_Click(sender, e);
            }
        }

        private void TB_CurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (8) and the digits 0 to 9 get through; with MaxLength 7 a typed page
            // stays within int range for Convert.ToInt32.
            if ((Convert.ToInt32(e.KeyChar) != 8) && ((Convert.ToInt32(e.KeyChar) < Convert.ToInt32('0')) || (Convert.ToInt32(e.KeyChar) > Convert.ToInt32('9'))))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_JumpPage_Click(object sender, EventArgs e)
        {
            // Same normalisation as the other paging buttons: empty becomes 0, 0 becomes 1, and
            // the value is sent as typed otherwise.
            if (TB_CurrentPage.Text == "")
            {
                TB_CurrentPage.Text = "0";
            }
            int num = Convert.ToInt32(TB_CurrentPage.Text);
            if (num < 0)
            {
                num = 0;
            }
            else if (num == 0)
            {
                num = 1;
            }

            TB_CurrentPage.Text = num.ToString();
            BT_FindCom_Click(sender, e);
        }
        /// <summary>
        /// 按回车搜搜，相当于点击查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the product search box runs the query as the search button would.
            if (e.KeyCode == Keys.Enter)
            {
                BT_FindCom_Click(sender, e);
            }
        }

        /// <summary>
        /// 商品表按回车键相当于双击对应行触发加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The double-click handler ignores its arguments, so passing nulls is enough.
            if (e.KeyCode == Keys.Enter)
            {
                dataGridView1_MouseDoubleClick(null, null);
            }
        }

        /// <summary>
        /// 商品表双击把对应商品添加到兑换列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // CurrentRow.Index is used as the index into listPromotionalProduct, which holds
            // because dataGridView1 is bound straight to that list in the same order.
            if (dataGridView1.CurrentRow != null)
            {
                AddListExChangePromotionalProductShow(listPromotionalProduct[dataGridView1.CurrentRow.Index]);
                // The order matters: add to the list, rebind so the new row is shown and selected,
                // then recompute totals from the list.
                dataGridView_ExchangeShow();
                getAllTotalInfo();
            }
        }

        /// <summary>
        /// 获取全部价值和积分
        /// </summary>
        private void getAllTotalInfo()
        {
            // Totals are always rebuilt from the list rather than adjusted, so adding, deleting,
            // editing and clearing all converge on the same sums.
            marketValueTotal = 0;
            costPriceTotal = 0;
            exchangeCostTotal = 0;
            foreach (ExChangePromotionalProductShow divProduct in listExChangePromotionalProductShow)
            {
                // Money sums are rounded to 2 decimals and points to whole numbers at each step;
                // for example rows with 300 and 150 points give 450.
                marketValueTotal = Math.Round(marketValueTotal + divProduct.marketValueTotal, 2);
                costPriceTotal = Math.Round(costPriceTotal + divProduct.costPriceTotal, 2);
                exchangeCostTotal = Math.Round(exchangeCostTotal + divProduct.exchangeCostTotal, 0);
            }

            LB_NeedfulPoints.Text = exchangeCostTotal.ToString();
            // f2 always shows two decimals, so 19.5 is displayed as "￥19.50元".
            LB_MarketValueTotal.Text = "￥"+marketValueTotal.ToString("f2") + "元";
        }

        #endregion

        /// <summary>
        /// 兑换列表单元格单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_Exchange_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 4 is the only one dataGridView_ExchangeShow leaves writable, so a click
            // there opens the quantity for editing.
            if (listExChangePromotionalProductShow.Count > 0 && dataGridView_Exchange.CurrentRow != null)
            {
                // Index 0 is the Delete image column, because the designer column comes before the
                // columns generated on bind.
                if (dataGridView_Exchange.CurrentCell.ColumnIndex == 4)
                {
                    dataGridView_Exchange.BeginEdit(true);
                }
                //为删除列，则删除整行
                else if (dataGridView_Exchange.CurrentCell.ColumnIndex == 0)
                    BT_DeleteRow_Click(sender, e); //删除列的删除按钮点击
            }
        }

        /// <summary>
        /// 兑换列表及兑换金额清零
        /// </summary>
        private void dataGridView_ExchangeReSet()
        {
            // A new list replaces the old one, and rebinding with it empty leaves only the hidden
            // Delete column.
            listExChangePromotionalProductShow = new List<ExChangePromotionalProductShow>();
            dataGridView_ExchangeShow();
            //兑换的积分
            marketValueTotal = 0;
            costPriceTotal = 0;
            exchangeCostTotal = 0;
            //加载行为会触发变更事件进行重新统计
            getAllTotalInfo();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_DeleteRow_Click(object sender, EventArgs e)
        {
            //表中无数据
            if (dataGridView_Exchange.CurrentRow == null)
            {
                // With no current row there is nothing to match, so the whole list and the totals
                // are reset.
                dataGridView_ExchangeReSet();
                return;
            }
            for (int i = 0; i < listExChangePromotionalProductShow.Count; i++)
            {
                // Matches the current row's cell at collection index 5 against each entry's id and
                // removes only the first match.
                if (dataGridView_Exchange.CurrentRow.Cells[5].Value.ToString() == listExChangePromotionalProductShow[i].id)
                {
                    listExChangePromotionalProductShow.RemoveAt(i);
                    break;
                }
            }
            //刷新列表
            dataGridView_ExchangeShow();
            getAllTotalInfo();
        }

        private void dataGridView_Exchange_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The handler detaches itself because UpdateProductNO writes other cells of the same
            // row, each of which would fire it again; the finally block reattaches it.
            this.dataGridView_Exchange.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Exchange_CellValueChanged);

            DataGridViewCell cell = null;
            try
            {
                cell = dataGridView_Exchange.CurrentCell;

                //检查当前改变的是否是兑换数量
                if (cell != null && cell.ColumnIndex == 4)
                {
                    //当前的兑换数量
                     double curnumber = 1;
                    //判断输入非负整数辨识的判断
                    try
                    {
                        curnumber = Math.Round(Convert.ToDouble(cell.Value), 0);
                        if (curnumber <= 0)
                        {
                            cell.Value = 1;
                            curnumber = 1;
                        }
                    }
                    catch
                    {
                        cell.Value = 1;
                        curnumber = 1;
                    }
                    // The cell writes in UpdateProductNO go to the bound row object, which
                    // getAllTotalInfo then sums from the list.
                    UpdateProductNO(dataGridView_Exchange.CurrentRow.Cells["id"].Value.ToString(), curnumber);
                    getAllTotalInfo();
                }
               
            }
            catch
            {
            }
            finally
            {
                // Reattaching the handler in finally keeps quantity edits live even when something
                // above throws and the outer catch swallows it.
                if (cell != null)
                {
                    cell.Dispose();
                }
                this.dataGridView_Exchange.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Exchange_CellValueChanged);
            }
        }


        /// <summary>
        /// Recomputes the current row's quantity and three subtotals from its unit values; for
        /// example a marketValue of 12.5 and an exchangeCost of 200 at quantity 3 give 37.5 and
        /// 600.
        /// </summary>
        private void UpdateProductNO(string id, double curnumber)
        {
            dataGridView_Exchange.CurrentRow.Cells["exchangeNum"].Value = curnumber;
            dataGridView_Exchange.CurrentRow.Cells["marketValueTotal"].Value = Math.Round(Convert.ToDouble(dataGridView_Exchange.CurrentRow.Cells["marketValue"].Value) * curnumber, 2);
            dataGridView_Exchange.CurrentRow.Cells["costPriceTotal"].Value = Math.Round(Convert.ToDouble(dataGridView_Exchange.CurrentRow.Cells["costPrice"].Value) * curnumber, 2);
            dataGridView_Exchange.CurrentRow.Cells["exchangeCostTotal"].Value = Math.Round(Convert.ToDouble(dataGridView_Exchange.CurrentRow.Cells["exchangeCost"].Value) * curnumber, 0);
        }

        /// <summary>
        /// 解决用户输入错误数据时弹出异常对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_Exchange_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid from showing its default exception dialog when a
            // typed value cannot be stored.
            e.Cancel = false;
        }

        /// <summary>
        /// 积分兑换按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_PointExchange_Click(object sender, EventArgs e)
        {
            // An empty exchange grid makes the button do nothing.
            if (dataGridView_Exchange.RowCount <= 0) return;

            // Requires a member, either passed to the constructor or found by phone.
            if (currentExchangeMember==null)
            {
                TB_FindKey.Focus();
                SmallTimerMessage_Form la1 = new SmallTimerMessage_Form(string.Format("请先选定要进行积分兑换的会员！"), 5000);
                la1.ShowDialog();
                la1.Dispose();
                return;
            }

            // Rows are checked in list order, and the first bad row stops the exchange; it is
            // selected and reported with a 1-based row number, so a stock of 2 against a quantity
            // of 3 in the first entry reports row 1.
            for(int i=0;i<listExChangePromotionalProductShow.Count;i++)
            {
                if(listExChangePromotionalProductShow[i].comStock<listExChangePromotionalProductShow[i].exchangeNum)
                {
                    dataGridView_Exchange.CurrentCell = dataGridView_Exchange.Rows[i].Cells[7];
                    dataGridView_Exchange.CurrentRow.Selected = true;
                    SmallTimerMessage_Form la1 = new SmallTimerMessage_Form(string.Format("在第{0}行的兑换品数量超出当前库存，请重新输入！",i+1), 5000);
                    la1.ShowDialog();
                    la1.Dispose();
                    return;
                }
                if(listExChangePromotionalProductShow[i].exchangeNum<=0)
                {
                    dataGridView_Exchange.CurrentCell = dataGridView_Exchange.Rows[i].Cells[7];
                    dataGridView_Exchange.CurrentRow.Selected = true;
                    SmallTimerMessage_Form la1 = new SmallTimerMessage_Form(string.Format("在第{0}行的兑换品数量不正确，请重新输入！", i + 1), 5000);
                    la1.ShowDialog();
                    la1.Dispose();
                    return;
                }
            }

            #region 判定兑换有效性（兑换品总值为0或不够兑换积分则重录，这里直接不做兑换的只需让其重录产品的数量）
            // A zero points total returns silently, as the region title describes.
            if (exchangeCostTotal <= 0) return;
            // Compares against the label text that the member lookup wrote; with 500 points, a
            // total of 600 is refused.
            if (exchangeCostTotal > Convert.ToDouble(LB_MemberPoints.Text))
            {
                SmallTimerMessage_Form la1 = new SmallTimerMessage_Form(string.Format("兑换所需总积分超过了该会员的当前积分！" ), 5000);
                la1.ShowDialog();
                la1.Dispose();
                return;
            }
            #endregion

            #region 提交兑换
            string errorMsg = "";
            string content = "";

            // preExchange receives the member's phone and the whole list; on success, content is
            // handed to the confirmation form, and on failure errorMsg is shown.
            if (MemberManager.preExchange(currentExchangeMember.phone, listExChangePromotionalProductShow, out errorMsg,out content))
            {
                // The confirmation dialog gets this form and its public isExchange flag, which is
                // read once the dialog closes.
                PointExchangeProduct_Form PointExchangeProduct_Form = new PointExchangeProduct_Form(currentExchangeMember.phone, content, this);
                PointExchangeProduct_Form.ShowDialog();
                PointExchangeProduct_Form.Dispose();
                // The flag is reset at once so that a later cancelled confirmation is not taken
                // for a success.
                if (isExchange)
                {
                    isExchange = false;
                    SmallTimerMessage_Form a = new SmallTimerMessage_Form(string.Format("积分兑换成功！"), 5000);
                    a.ShowDialog();
                    a.Dispose();
                    //兑换成功则重新初始化兑换区列表和价值积分，并刷新该会员的积分，然后刷新商品列表
                    dataGridView_ExchangeReSet();
                    // The phone must be put back into TB_FindKey before the lookup, because
                    // BT_FindMember_Click reads it from there to refresh the points label.
                    TB_FindKey.Text = currentExchangeMember.phone;
                    BT_FindMember_Click(null,null);
                    // Re-queries the current catalogue page so that the stock shown reflects the
                    // exchange.
                    BT_FindCom_Click(null, null);
                }
            }
            else
            {
                SmallTimerMessage_Form la1 = new SmallTimerMessage_Form(string.Format("积分兑换失败：{0}", errorMsg), 5000);
                la1.ShowDialog();
                la1.Dispose();
                return;
            }


            #endregion

        }
        /// <summary>
        /// 是否回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_FindKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the phone box runs the member lookup.
            if (e.KeyCode == Keys.Enter)
            {
                BT_FindMember_Click(sender, e);
            }
        }

        private void BT_ClearExchangeList_Click(object sender, EventArgs e)
        {
            // Empties the exchange list and zeroes both totals.
            dataGridView_ExchangeReSet();
        }

        /// <summary>
        /// 加载兑换品列表
        /// </summary>
        private void dataGridView_ExchangeShow(int selectedRowIndex = -1)
        {
            // Clears the binding and hides Delete first, so that an empty list shows no stray
            // delete column.
            dataGridView_Exchange.DataSource = null;
            dataGridView_Exchange.Columns["Delete"].Visible = false;
            // Only a non-empty list is bound; when it is empty the grid stays without data and the
            // totals come from getAllTotalInfo.
            if (listExChangePromotionalProductShow.Count > 0)
            {
                dataGridView_Exchange.DataSource = listExChangePromotionalProductShow;
                

                // Column lookups use ExChangePromotionalProductShow property names, so renaming a
                // property breaks them.
                dataGridView_Exchange.Columns["comCode"].HeaderText = "编码";
                dataGridView_Exchange.Columns["comName"].HeaderText = "名称";
                dataGridView_Exchange.Columns["comUnit"].HeaderText = "单位";
                dataGridView_Exchange.Columns["exchangeNum"].HeaderText = "数量";
                dataGridView_Exchange.Columns["marketValueTotal"].HeaderText = "市价小计";
                dataGridView_Exchange.Columns["exchangeCostTotal"].HeaderText = "积分小计";

                dataGridView_Exchange.Columns["id"].Visible = false;
                dataGridView_Exchange.Columns["warehouseId"].Visible = false;
                dataGridView_Exchange.Columns["comCategory"].Visible = false;
                dataGridView_Exchange.Columns["sponsorId"].Visible = false;
                dataGridView_Exchange.Columns["costPrice"].Visible = false;
                dataGridView_Exchange.Columns["deleteState"].Visible = false;
                dataGridView_Exchange.Columns["changeAuthority"].Visible = false;
                dataGridView_Exchange.Columns["creator"].Visible = false;
                dataGridView_Exchange.Columns["createTime"].Visible = false;
                dataGridView_Exchange.Columns["updateTime"].Visible = false;
                dataGridView_Exchange.Columns["lastModifiedBy"].Visible = false;
                dataGridView_Exchange.Columns["comment"].Visible = false;
                dataGridView_Exchange.Columns["marketValue"].Visible = false;
                dataGridView_Exchange.Columns["costPrice"].Visible = false;
                dataGridView_Exchange.Columns["exchangeCost"].Visible = false;
                dataGridView_Exchange.Columns["costPriceTotal"].Visible = false;
                dataGridView_Exchange.Columns["comUnit"].Visible = false;
                dataGridView_Exchange.Columns["comStock"].Visible = false;
                // Delete is shown again only once there are rows to delete.
                dataGridView_Exchange.Columns["Delete"].Visible = true;
                
                dataGridView_Exchange.Columns["comCode"].DisplayIndex = 0;
                dataGridView_Exchange.Columns["comName"].DisplayIndex = 1;
                dataGridView_Exchange.Columns["exchangeNum"].DisplayIndex = 2;
                dataGridView_Exchange.Columns["exchangeCostTotal"].DisplayIndex = 3;
                dataGridView_Exchange.Columns["marketValueTotal"].DisplayIndex = 4;

                // Fixed widths for the narrow columns; comName gets the rest.
                dataGridView_Exchange.Columns["comCode"].Width = 30;
                dataGridView_Exchange.Columns["exchangeNum"].Width = 30;
                dataGridView_Exchange.Columns["exchangeCostTotal"].Width = 40;
                dataGridView_Exchange.Columns["marketValueTotal"].Width = 50;
                dataGridView_Exchange.Columns["Delete"].Width = 40;

                // comName width is the grid width minus the comCode, comUnit, exchangeNum,
                // exchangeCostTotal, marketValueTotal and delete widths, so with a 511-wide grid
                // it is 311 minus comUnit's width.
                dataGridView_Exchange.Columns["comName"].Width = dataGridView_Exchange.Width - dataGridView_Exchange.Columns["comCode"].Width - dataGridView_Exchange.Columns["comUnit"].Width - dataGridView_Exchange.Columns["exchangeNum"].Width - dataGridView_Exchange.Columns["exchangeCostTotal"].Width - dataGridView_Exchange.Columns["marketValueTotal"].Width - dataGridView_Exchange.Columns["Delete"].Width;                

                // The grid is made editable and then every column except collection index 4 is
                // locked, which leaves only the quantity editable for CellClick and
                // CellValueChanged.
                dataGridView_Exchange.ReadOnly = false;
                //除了兑换数量栏可编辑，其余均为只读
                for (int i = 0; i < dataGridView_Exchange.Columns.Count; i++)
                {
                    dataGridView_Exchange.Columns[i].ReadOnly = dataGridView_Exchange.Columns[i].Index != 4; // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                }
                
                // The default -1 puts the current cell on the last row's column 1, where
                // AddListExChangePromotionalProductShow appends new items; no caller here passes
                // another index.
                if (selectedRowIndex == -1)
                    dataGridView_Exchange.CurrentCell = dataGridView_Exchange.Rows[listExChangePromotionalProductShow.Count - 1].Cells[1];
                else
                {
                    dataGridView_Exchange.CurrentCell = dataGridView_Exchange.Rows[selectedRowIndex].Cells[1];
                    dataGridView_Exchange.CurrentRow.Selected = true;
                }
            }
        }

        /// <summary>
        /// 添加兑换品到兑换列表
        /// </summary>
        /// <param name="promotionalProduct">要兑换的商品</param>
        public void AddListExChangePromotionalProductShow(PromotionalProduct promotionalProduct)
        {
            // Adds a catalogue item to the exchange list, either incrementing an existing entry
            // with the same id or appending a new entry with quantity 1; stock is not checked
            // until BT_PointExchange_Click.
            if (listExChangePromotionalProductShow == null)
            {
                listExChangePromotionalProductShow = new List<ExChangePromotionalProductShow>();
            }
            // Matching by id keeps each product to one row; a repeat pick raises its quantity by 1
            // and recomputes its subtotals from the unit values, so an exchangeCost of 200 goes
            // from 400 to 600 when quantity goes from 2 to 3.
            for (int i = 0; i < listExChangePromotionalProductShow.Count; i++)
            {
                if (promotionalProduct.id == listExChangePromotionalProductShow[i].id)
                {
                    listExChangePromotionalProductShow[i].exchangeNum = Math.Round(listExChangePromotionalProductShow[i].exchangeNum + 1, 0);
                    listExChangePromotionalProductShow[i].marketValueTotal = Math.Round(listExChangePromotionalProductShow[i].marketValue * listExChangePromotionalProductShow[i].exchangeNum,2);
                    listExChangePromotionalProductShow[i].costPriceTotal = Math.Round(listExChangePromotionalProductShow[i].costPrice * listExChangePromotionalProductShow[i].exchangeNum, 2);
                    listExChangePromotionalProductShow[i].exchangeCostTotal = Math.Round(listExChangePromotionalProductShow[i].exchangeCost * listExChangePromotionalProductShow[i].exchangeNum,0);
                    return;
                }
            }
            // The new entry copies the product's fields and starts with quantity 1, so each
            // subtotal equals its rounded unit value.
            ExChangePromotionalProductShow ExChangepromotionalProducts = new ExChangePromotionalProductShow
            {
                #region 继承
                //兑换选择的商品主键
                id = promotionalProduct.id,
                warehouseId = promotionalProduct.warehouseId,
                comCode = promotionalProduct.comCode,
                comName = promotionalProduct.comName,
                comUnit = promotionalProduct.comUnit,
                comCategory = promotionalProduct.comCategory,
                comStock = promotionalProduct.comStock,
                exchangeNum = 1,
                sponsorId = promotionalProduct.sponsorId,
                marketValue = promotionalProduct.marketValue,
                costPrice = promotionalProduct.costPrice,
                exchangeCost = promotionalProduct.exchangeCost,
                deleteState = promotionalProduct.deleteState,
                changeAuthority = promotionalProduct.changeAuthority,
                creator = promotionalProduct.creator,
                createTime = promotionalProduct.createTime,
                updateTime = promotionalProduct.updateTime,
                lastModifiedBy = promotionalProduct.lastModifiedBy,
                comment = promotionalProduct.comment,
                #endregion

                //现价小计
                marketValueTotal = Math.Round(promotionalProduct.marketValue,2),
                costPriceTotal = Math.Round(promotionalProduct.costPrice, 2),
                exchangeCostTotal = Math.Round(promotionalProduct.exchangeCost, 0)
            };
            // Appending at the end keeps the new item on the row that dataGridView_ExchangeShow
            // selects by default.
            listExChangePromotionalProductShow.Add(ExChangepromotionalProducts);

        }

        /// <summary>
        /// 输入检查
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // Empty search text passes and lists everything; otherwise every character must belong
            // to the union of the ZFArrFormula, ZFArrSpace and ZFArrDot sets. The box also
            // upper-cases what is typed.
            if (TB_FindCom.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(this.TB_FindCom.Text.Trim(), PublicStringHelper.ZFArrFormula + PublicStringHelper.ZFArrSpace + PublicStringHelper.ZFArrDot))
            {
                SmallTimerMessage_Form a = new SmallTimerMessage_Form("兑换商品编码/商品名输入不正确，请重新输入！", 5000);
                a.ShowDialog();
                a.Dispose();
                TB_FindCom.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 分页查询商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_FindCom_Click(object sender, EventArgs e)
        {
            // Focus goes to the catalogue grid so that Enter then acts on its current row; a
            // failed input check sends focus back to the search box.
            dataGridView1.Focus();
            if (InputCheck())
            {
                // Empty or "0" means the first page.
                if (TB_CurrentPage.Text == "" || TB_CurrentPage.Text == "0")
                {
                    TB_CurrentPage.Text = "1";
                }
                page = Convert.ToInt32(TB_CurrentPage.Text);
                // Parses the combo text, which GetList_PageSizeShow keeps numeric.
                pageSize = Convert.ToInt32(CB_PageSize.Text);
                // Resetting first means a failed query renders as an empty page with zero counts
                // instead of the previous results.
                recodetota = 0;
                pagetota = 0;
                listPromotionalProduct = new List<PromotionalProduct>();
                //加载时请求

                PageBean pageBean = null;
                string errormsg = "";
                // Sends the page, the size and the trimmed search text; on failure errormsg is
                // shown for 2 seconds.
                if(MemberManager.getPromotionalProductsByPage(page, pageSize, TB_FindCom.Text.Trim(),out pageBean, out errormsg))
                {
                    //返回当前人该门店权限下的列表
                    if (pageBean != null)
                    {
                        // Page count, current page and total come from the server's answer, so an
                        // out-of-range request shows whatever page the server reports.
                        pagetota = pageBean.pageCount;
                        page = pageBean.currentPage;
                        recodetota = pageBean.totalCount;
                        // The same ToString-then-deserialize step as the member lookup, here into
                        // PromotionalProduct records.
                        listPromotionalProduct = JsonUtil.JsonString2Object<List<PromotionalProduct>>(pageBean.recordList.ToString());
                    }
                }
                else
                {
                    SmallTimerMessage_Form a = new SmallTimerMessage_Form(errormsg, 2000);
                    a.ShowDialog();
                    a.Dispose();
                }
                // Always rebinds, so the grid and labels reflect either the new page or the empty
                // reset state.
                dataGridView1Show();
            }
        }

        #endregion

        #region 控件声明

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container when disposing, then lets the base form release
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.BT_FindMember = new System.Windows.Forms.Button();
            this.TB_FindKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_MemberName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LB_MemberPhone = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.LB_MemberPoints = new System.Windows.Forms.Label();
            this.dataGridView_Exchange = new System.Windows.Forms.DataGridView();
            this.Delete = new System.Windows.Forms.DataGridViewImageColumn();
            this.BT_PointExchange = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.LB_NeedfulPoints = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BT_FindCom = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.TB_FindCom = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CB_PageSize = new System.Windows.Forms.ComboBox();
            this.LB_PageExplain = new System.Windows.Forms.Label();
            this.BT_JumpPage = new System.Windows.Forms.Button();
            this.LB_RecordExplain = new System.Windows.Forms.Label();
            this.BT_LastPage = new System.Windows.Forms.Button();
            this.BT_NextPage = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.TB_CurrentPage = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.BT_PreviousPage = new System.Windows.Forms.Button();
            this.BT_FirstPage = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.LB_MarketValueTotal = new System.Windows.Forms.Label();
            this.BT_ClearExchangeList = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Exchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 27);
            this.label1.TabIndex = 107;
            this.label1.Text = "当前会员：";
            // 
            // BT_FindMember
            // 
            this.BT_FindMember.BackColor = System.Drawing.Color.Transparent;
            this.BT_FindMember.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.查询;
            this.BT_FindMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_FindMember.FlatAppearance.BorderSize = 0;
            this.BT_FindMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_FindMember.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_FindMember.ForeColor = System.Drawing.Color.White;
            this.BT_FindMember.Location = new System.Drawing.Point(391, 48);
            this.BT_FindMember.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_FindMember.Name = "BT_FindMember";
            this.BT_FindMember.Size = new System.Drawing.Size(121, 44);
            this.BT_FindMember.TabIndex = 112;
            this.BT_FindMember.UseVisualStyleBackColor = false;
            this.BT_FindMember.Click += new System.EventHandler(this.BT_FindMember_Click);
            // 
            // TB_FindKey
            // 
            this.TB_FindKey.Location = new System.Drawing.Point(213, 57);
            this.TB_FindKey.Name = "TB_FindKey";
            this.TB_FindKey.Size = new System.Drawing.Size(172, 34);
            this.TB_FindKey.TabIndex = 111;
            this.TB_FindKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_FindKey_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 27);
            this.label2.TabIndex = 110;
            this.label2.Text = "请输入会员手机号：";
            // 
            // LB_MemberName
            // 
            this.LB_MemberName.AutoSize = true;
            this.LB_MemberName.ForeColor = System.Drawing.Color.Blue;
            this.LB_MemberName.Location = new System.Drawing.Point(373, 104);
            this.LB_MemberName.Name = "LB_MemberName";
            this.LB_MemberName.Size = new System.Drawing.Size(72, 27);
            this.LB_MemberName.TabIndex = 113;
            this.LB_MemberName.Text = "李商隐";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(295, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 27);
            this.label3.TabIndex = 114;
            this.label3.Text = "名称：";
            // 
            // LB_MemberPhone
            // 
            this.LB_MemberPhone.AutoSize = true;
            this.LB_MemberPhone.ForeColor = System.Drawing.Color.Blue;
            this.LB_MemberPhone.Location = new System.Drawing.Point(145, 104);
            this.LB_MemberPhone.Name = "LB_MemberPhone";
            this.LB_MemberPhone.Size = new System.Drawing.Size(144, 27);
            this.LB_MemberPhone.TabIndex = 115;
            this.LB_MemberPhone.Text = "13888888888";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 131);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 27);
            this.label8.TabIndex = 121;
            this.label8.Text = "本店积分：";
            // 
            // LB_MemberPoints
            // 
            this.LB_MemberPoints.AutoSize = true;
            this.LB_MemberPoints.ForeColor = System.Drawing.Color.Orange;
            this.LB_MemberPoints.Location = new System.Drawing.Point(145, 131);
            this.LB_MemberPoints.Name = "LB_MemberPoints";
            this.LB_MemberPoints.Size = new System.Drawing.Size(72, 27);
            this.LB_MemberPoints.TabIndex = 122;
            this.LB_MemberPoints.Text = "13579";
            // 
            // dataGridView_Exchange
            // 
            this.dataGridView_Exchange.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridView_Exchange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Exchange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Delete});
            this.dataGridView_Exchange.Location = new System.Drawing.Point(20, 160);
            this.dataGridView_Exchange.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView_Exchange.Name = "dataGridView_Exchange";
            this.dataGridView_Exchange.RowHeadersVisible = false;
            this.dataGridView_Exchange.RowTemplate.Height = 33;
            this.dataGridView_Exchange.Size = new System.Drawing.Size(511, 443);
            this.dataGridView_Exchange.TabIndex = 123;
            this.dataGridView_Exchange.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Exchange_CellClick);
            this.dataGridView_Exchange.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Exchange_CellValueChanged);
            this.dataGridView_Exchange.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_Exchange_DataError);
            // 
            // Delete
            // 
            this.Delete.HeaderText = "删除";
            this.Delete.Image = global::WindowsFormsUI2.Properties.Resources.sc;
            this.Delete.Name = "Delete";
            this.Delete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Delete.Visible = false;
            this.Delete.Width = 33;
            // 
            // BT_PointExchange
            // 
            this.BT_PointExchange.BackColor = System.Drawing.Color.Orange;
            this.BT_PointExchange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BT_PointExchange.FlatAppearance.BorderSize = 0;
            this.BT_PointExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_PointExchange.Font = new System.Drawing.Font("微软雅黑", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_PointExchange.ForeColor = System.Drawing.Color.White;
            this.BT_PointExchange.Location = new System.Drawing.Point(20, 636);
            this.BT_PointExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_PointExchange.Name = "BT_PointExchange";
            this.BT_PointExchange.Size = new System.Drawing.Size(153, 47);
            this.BT_PointExchange.TabIndex = 124;
            this.BT_PointExchange.Text = "积分兑换";
            this.BT_PointExchange.UseVisualStyleBackColor = false;
            this.BT_PointExchange.Click += new System.EventHandler(this.BT_PointExchange_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 605);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 27);
            this.label4.TabIndex = 125;
            this.label4.Text = "所需积分总计：";
            // 
            // LB_NeedfulPoints
            // 
            this.LB_NeedfulPoints.AutoSize = true;
            this.LB_NeedfulPoints.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.LB_NeedfulPoints.Location = new System.Drawing.Point(181, 605);
            this.LB_NeedfulPoints.Name = "LB_NeedfulPoints";
            this.LB_NeedfulPoints.Size = new System.Drawing.Size(72, 27);
            this.LB_NeedfulPoints.TabIndex = 126;
            this.LB_NeedfulPoints.Text = "24680";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(535, 160);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(768, 443);
            this.dataGridView1.TabIndex = 127;
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDoubleClick);
            // 
            // BT_FindCom
            // 
            this.BT_FindCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_FindCom.BackColor = System.Drawing.Color.Transparent;
            this.BT_FindCom.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.查询;
            this.BT_FindCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_FindCom.FlatAppearance.BorderSize = 0;
            this.BT_FindCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_FindCom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_FindCom.ForeColor = System.Drawing.Color.White;
            this.BT_FindCom.Location = new System.Drawing.Point(1156, 48);
            this.BT_FindCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_FindCom.Name = "BT_FindCom";
            this.BT_FindCom.Size = new System.Drawing.Size(121, 44);
            this.BT_FindCom.TabIndex = 130;
            this.BT_FindCom.UseVisualStyleBackColor = false;
            this.BT_FindCom.Click += new System.EventHandler(this.BT_FindCom_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(658, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(221, 27);
            this.label6.TabIndex = 128;
            this.label6.Text = "兑换商品编码/商品名：";
            // 
            // TB_FindCom
            // 
            this.TB_FindCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_FindCom.BackColor = System.Drawing.Color.White;
            this.TB_FindCom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_FindCom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_FindCom.Location = new System.Drawing.Point(885, 57);
            this.TB_FindCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_FindCom.MaxLength = 100;
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new System.Drawing.Size(265, 34);
            this.TB_FindCom.TabIndex = 129;
            this.TB_FindCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_FindCom_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(530, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(472, 27);
            this.label7.TabIndex = 131;
            this.label7.Text = "超多超值商品，等您兑换（请回车或者双击选择）：";
            // 
            // CB_PageSize
            // 
            this.CB_PageSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(130)))), ((int)(((byte)(250)))));
            this.CB_PageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_PageSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CB_PageSize.ForeColor = System.Drawing.Color.White;
            this.CB_PageSize.FormattingEnabled = true;
            this.CB_PageSize.ItemHeight = 27;
            this.CB_PageSize.Location = new System.Drawing.Point(535, 645);
            this.CB_PageSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_PageSize.Name = "CB_PageSize";
            this.CB_PageSize.Size = new System.Drawing.Size(67, 35);
            this.CB_PageSize.TabIndex = 132;
            this.CB_PageSize.SelectedIndexChanged += new System.EventHandler(this.CB_PageSize_SelectedIndexChanged);
            // 
            // LB_PageExplain
            // 
            this.LB_PageExplain.AutoSize = true;
            this.LB_PageExplain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_PageExplain.Location = new System.Drawing.Point(530, 605);
            this.LB_PageExplain.Name = "LB_PageExplain";
            this.LB_PageExplain.Size = new System.Drawing.Size(88, 27);
            this.LB_PageExplain.TabIndex = 142;
            this.LB_PageExplain.Text = "共500页";
            // 
            // BT_JumpPage
            // 
            this.BT_JumpPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_JumpPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.跳转;
            this.BT_JumpPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_JumpPage.FlatAppearance.BorderSize = 0;
            this.BT_JumpPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_JumpPage.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.BT_JumpPage.ForeColor = System.Drawing.Color.White;
            this.BT_JumpPage.Location = new System.Drawing.Point(949, 643);
            this.BT_JumpPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_JumpPage.Name = "BT_JumpPage";
            this.BT_JumpPage.Size = new System.Drawing.Size(78, 38);
            this.BT_JumpPage.TabIndex = 138;
            this.BT_JumpPage.UseVisualStyleBackColor = false;
            this.BT_JumpPage.Click += new System.EventHandler(this.BT_JumpPage_Click);
            // 
            // LB_RecordExplain
            // 
            this.LB_RecordExplain.AutoSize = true;
            this.LB_RecordExplain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_RecordExplain.Location = new System.Drawing.Point(624, 605);
            this.LB_RecordExplain.Name = "LB_RecordExplain";
            this.LB_RecordExplain.Size = new System.Drawing.Size(268, 27);
            this.LB_RecordExplain.TabIndex = 141;
            this.LB_RecordExplain.Text = "显示1到20，共10000条记录";
            // 
            // BT_LastPage
            // 
            this.BT_LastPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_LastPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.最后页;
            this.BT_LastPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_LastPage.FlatAppearance.BorderSize = 0;
            this.BT_LastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_LastPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_LastPage.ForeColor = System.Drawing.Color.White;
            this.BT_LastPage.Location = new System.Drawing.Point(772, 643);
            this.BT_LastPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_LastPage.Name = "BT_LastPage";
            this.BT_LastPage.Size = new System.Drawing.Size(38, 38);
            this.BT_LastPage.TabIndex = 136;
            this.BT_LastPage.UseVisualStyleBackColor = false;
            this.BT_LastPage.Click += new System.EventHandler(this.BT_LastPage_Click);
            // 
            // BT_NextPage
            // 
            this.BT_NextPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_NextPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.下一页;
            this.BT_NextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_NextPage.FlatAppearance.BorderSize = 0;
            this.BT_NextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_NextPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_NextPage.ForeColor = System.Drawing.Color.White;
            this.BT_NextPage.Location = new System.Drawing.Point(719, 643);
            this.BT_NextPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_NextPage.Name = "BT_NextPage";
            this.BT_NextPage.Size = new System.Drawing.Size(38, 38);
            this.BT_NextPage.TabIndex = 135;
            this.BT_NextPage.UseVisualStyleBackColor = false;
            this.BT_NextPage.Click += new System.EventHandler(this.BT_NextPage_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(920, 649);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 27);
            this.label9.TabIndex = 140;
            this.label9.Text = "页";
            // 
            // TB_CurrentPage
            // 
            this.TB_CurrentPage.BackColor = System.Drawing.Color.White;
            this.TB_CurrentPage.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_CurrentPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_CurrentPage.Location = new System.Drawing.Point(850, 645);
            this.TB_CurrentPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_CurrentPage.MaxLength = 7;
            this.TB_CurrentPage.Name = "TB_CurrentPage";
            this.TB_CurrentPage.Size = new System.Drawing.Size(61, 34);
            this.TB_CurrentPage.TabIndex = 137;
            this.TB_CurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_CurrentPage_KeyDown);
            this.TB_CurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_CurrentPage_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(822, 649);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 27);
            this.label10.TabIndex = 139;
            this.label10.Text = "第";
            // 
            // BT_PreviousPage
            // 
            this.BT_PreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_PreviousPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.上一页;
            this.BT_PreviousPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_PreviousPage.FlatAppearance.BorderSize = 0;
            this.BT_PreviousPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_PreviousPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_PreviousPage.ForeColor = System.Drawing.Color.White;
            this.BT_PreviousPage.Location = new System.Drawing.Point(664, 643);
            this.BT_PreviousPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_PreviousPage.Name = "BT_PreviousPage";
            this.BT_PreviousPage.Size = new System.Drawing.Size(38, 38);
            this.BT_PreviousPage.TabIndex = 134;
            this.BT_PreviousPage.UseVisualStyleBackColor = false;
            this.BT_PreviousPage.Click += new System.EventHandler(this.BT_PreviousPage_Click);
            // 
            // BT_FirstPage
            // 
            this.BT_FirstPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_FirstPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.最前页;
            this.BT_FirstPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_FirstPage.FlatAppearance.BorderSize = 0;
            this.BT_FirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_FirstPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_FirstPage.ForeColor = System.Drawing.Color.White;
            this.BT_FirstPage.Location = new System.Drawing.Point(610, 643);
            this.BT_FirstPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_FirstPage.Name = "BT_FirstPage";
            this.BT_FirstPage.Size = new System.Drawing.Size(38, 38);
            this.BT_FirstPage.TabIndex = 133;
            this.BT_FirstPage.UseVisualStyleBackColor = false;
            this.BT_FirstPage.Click += new System.EventHandler(this.BT_FirstPage_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(259, 605);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 27);
            this.label5.TabIndex = 143;
            this.label5.Text = "总价值：";
            // 
            // LB_MarketValueTotal
            // 
            this.LB_MarketValueTotal.AutoSize = true;
            this.LB_MarketValueTotal.ForeColor = System.Drawing.Color.Sienna;
            this.LB_MarketValueTotal.Location = new System.Drawing.Point(357, 605);
            this.LB_MarketValueTotal.Name = "LB_MarketValueTotal";
            this.LB_MarketValueTotal.Size = new System.Drawing.Size(141, 27);
            this.LB_MarketValueTotal.TabIndex = 144;
            this.LB_MarketValueTotal.Text = "￥99999.99元";
            // 
            // BT_ClearExchangeList
            // 
            this.BT_ClearExchangeList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(125)))), ((int)(((byte)(118)))));
            this.BT_ClearExchangeList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BT_ClearExchangeList.FlatAppearance.BorderSize = 0;
            this.BT_ClearExchangeList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_ClearExchangeList.Font = new System.Drawing.Font("微软雅黑", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_ClearExchangeList.ForeColor = System.Drawing.Color.White;
            this.BT_ClearExchangeList.Location = new System.Drawing.Point(378, 636);
            this.BT_ClearExchangeList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_ClearExchangeList.Name = "BT_ClearExchangeList";
            this.BT_ClearExchangeList.Size = new System.Drawing.Size(153, 47);
            this.BT_ClearExchangeList.TabIndex = 145;
            this.BT_ClearExchangeList.Text = "清除列表";
            this.BT_ClearExchangeList.UseVisualStyleBackColor = false;
            this.BT_ClearExchangeList.Click += new System.EventHandler(this.BT_ClearExchangeList_Click);
            // 
            // GetPromotionalProducts_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1330, 695);
            this.Controls.Add(this.BT_ClearExchangeList);
            this.Controls.Add(this.LB_MarketValueTotal);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LB_PageExplain);
            this.Controls.Add(this.BT_JumpPage);
            this.Controls.Add(this.LB_RecordExplain);
            this.Controls.Add(this.BT_LastPage);
            this.Controls.Add(this.BT_NextPage);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TB_CurrentPage);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.BT_PreviousPage);
            this.Controls.Add(this.BT_FirstPage);
            this.Controls.Add(this.CB_PageSize);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.BT_FindCom);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TB_FindCom);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.LB_NeedfulPoints);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BT_PointExchange);
            this.Controls.Add(this.dataGridView_Exchange);
            this.Controls.Add(this.LB_MemberPoints);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.LB_MemberPhone);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LB_MemberName);
            this.Controls.Add(this.BT_FindMember);
            this.Controls.Add(this.TB_FindKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "GetPromotionalProducts_Form";
            this.Text = "会员积分兑换";
            this.Title = "会员积分兑换";
            this.TopMost = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GetPromotionalProducts_Form_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.TB_FindKey, 0);
            this.Controls.SetChildIndex(this.BT_FindMember, 0);
            this.Controls.SetChildIndex(this.LB_MemberName, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.LB_MemberPhone, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.LB_MemberPoints, 0);
            this.Controls.SetChildIndex(this.dataGridView_Exchange, 0);
            this.Controls.SetChildIndex(this.BT_PointExchange, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.LB_NeedfulPoints, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.TB_FindCom, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.BT_FindCom, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.CB_PageSize, 0);
            this.Controls.SetChildIndex(this.BT_FirstPage, 0);
            this.Controls.SetChildIndex(this.BT_PreviousPage, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.TB_CurrentPage, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.BT_NextPage, 0);
            this.Controls.SetChildIndex(this.BT_LastPage, 0);
            this.Controls.SetChildIndex(this.LB_RecordExplain, 0);
            this.Controls.SetChildIndex(this.BT_JumpPage, 0);
            this.Controls.SetChildIndex(this.LB_PageExplain, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.LB_MarketValueTotal, 0);
            this.Controls.SetChildIndex(this.BT_ClearExchangeList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Exchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BT_FindMember;
        private System.Windows.Forms.TextBox TB_FindKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_MemberName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LB_MemberPhone;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label LB_MemberPoints;
        /// <summary>
        /// Left grid, bound to listExChangePromotionalProductShow; only the quantity column is
        /// editable.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_Exchange;
        private System.Windows.Forms.Button BT_PointExchange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LB_NeedfulPoints;
        /// <summary>
        /// Right grid, bound to one page of listPromotionalProduct; its row index doubles as the
        /// list index.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button BT_FindCom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TB_FindCom;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Bound to PageSizeShow in the constructor, with its change handler detached during
        /// binding.
        /// </summary>
        private System.Windows.Forms.ComboBox CB_PageSize;
        private System.Windows.Forms.Label LB_PageExplain;
        private System.Windows.Forms.Button BT_JumpPage;
        private System.Windows.Forms.Label LB_RecordExplain;
        private System.Windows.Forms.Button BT_LastPage;
        private System.Windows.Forms.Button BT_NextPage;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Holds the page number that every paging action goes through; KeyPress and MaxLength 7
        /// keep it parseable.
        /// </summary>
        private System.Windows.Forms.TextBox TB_CurrentPage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button BT_PreviousPage;
        private System.Windows.Forms.Button BT_FirstPage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LB_MarketValueTotal;
        /// <summary>
        /// Unbound image column added before the data columns, so it is column 0, which CellClick
        /// treats as a delete.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Delete;
        private System.Windows.Forms.Button BT_ClearExchangeList;


        #endregion
    }
}
