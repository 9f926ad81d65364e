/*
 * Runs the stock write-off screen. Products looked up from the search box go into
 * List_CommodityBreakShow, one line each, and the grid is rebuilt from that list after every
 * change. SetTotalCost then recomputes the total label from the same list. Quantities are typed
 * into grid column index 7. Reasons are picked from a single ComboBox that is floated over the
 * reason cell of the current row. On commit, CommodityBreakRemark_Form is shown first, then the
 * header and lines are saved through CommodityManager. Only after a successful save does a
 * stock-update thread start and the form close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FFormStyle;
using WindowsFormsUI2;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClassLibrary.Entities;
using ClientBusinessBLL.Other;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using WindowsFormsUI2.MessageForm;
using ClientBusinessBLL.Utilities;
using WindowsFormsUI2.MainForm;

namespace WindowsFormsUI2.CommodityForm.CommodityBreak
{
    /// <summary>
    /// The title-bar and box colour properties set in SetInterfaceStyle, such as TitleColor and
    /// CloseBoxBackColor, are members inherited from fForm.
    /// </summary>
    public class CommodityBreak_Form : fForm
    {
        /// <summary>
        /// BT_Commit_Click reads this after the remark dialog closes, and saves only when it is
        /// true. This class itself never assigns anything but the initial false; the dialog is
        /// given a reference to this form.
        /// </summary>
        public bool ifcommit = false;
        /// <summary>
        /// Filled through the out argument of CommodityManager.getBreakReason in Load. It is also
        /// the combo's DataSource, so a combo SelectedIndex is used directly as an index into this
        /// list.
        /// </summary>
        private List<ClassLibrary.TableStructure.BreakReason> listBreakReason;
        /// <summary>
        /// One combo serves every row. Shown adds it to the grid's Controls, and CurrentCellChanged
        /// moves it over the current reason cell or hides it.
        /// </summary>
        ComboBox CB_BreakReasonTemp = new ComboBox();
        /// <summary>
        /// Copied into CommodityBreak.remark on commit; nothing in this class changes it from its
        /// initial empty string.
        /// </summary>
        public string commodityBreakRemark = "";

        /// <summary>
        /// 商品报损 商品显示表
        /// </summary>
        List<SubCommodityBreakShow> List_CommodityBreakShow = new List<SubCommodityBreakShow>();

        /// <summary>
        /// The sum of unit cost × quantity over all lines, rounded to cents. It is sent as the
        /// header's comCostTotal on commit.
        /// </summary>
        private double totalcost;//总金额

        public CommodityBreak_Form()
        {
            InitializeComponent();
        }//构造函数

        //绑定报损原因
        private void BindBreakReason()
        {
            // With a null or empty reason list the combo gets no items, so no reason can be chosen
            // for any line.
            if ((listBreakReason != null) && (listBreakReason.Count > 0))
            {
                // DisplayMember and ValueMember must match property names on BreakReason. The
                // combo's item order follows the list order, which the selection handler relies
                // on.
                CB_BreakReasonTemp.DataSource = listBreakReason;
                CB_BreakReasonTemp.DisplayMember = "reasonDescribe";
                CB_BreakReasonTemp.ValueMember = "id";
            }
            CB_BreakReasonTemp.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// 添加List_CommodityBreakShow
        /// </summary>
        public void AddList_CommodityBreakShow(Shop_ComInfo commodityinfo)
        {
            // Guards against a null list; CommodityBreak_FormReSet also replaces it with a fresh
            // list.
            if (List_CommodityBreakShow == null)
            {
                List_CommodityBreakShow = new List<SubCommodityBreakShow>();
            }
            SubCommodityBreakShow commoditybreakshow = new SubCommodityBreakShow();
            // Every call appends a new line, even for a product already in the list, so scanning
            // the same code twice gives two separate lines.
            commoditybreakshow.accountId = GlobalVar.Instance.accountid;
            commoditybreakshow.comCode = commodityinfo.ComCode;
            // A new line starts at quantity 1. comCostTotal is set to the unit cost and is not
            // updated when the quantity changes, because SetTotalCost multiplies it by breakNum
            // itself.
            commoditybreakshow.breakNum = 1;
            commoditybreakshow.comCost = commodityinfo.ComCost;
            commoditybreakshow.comCostTotal = commodityinfo.ComCost;
            // The reason stays empty until one is picked through the floating combo.
            commoditybreakshow.breakReasonId = "";
            commoditybreakshow.breakReasonDescribe = "";

            commoditybreakshow.comName = commodityinfo.ComName;
            commoditybreakshow.comUnit = commodityinfo.ComUnit;
            commoditybreakshow.comSize = commodityinfo.ComSize;

            // The new line goes to the end. dataGridView1Show then puts the current cell on the
            // last row, so the newest line is ready for a quantity.
            List_CommodityBreakShow.Add(commoditybreakshow);
        }//添加List_CommodityBreakShow

        //列表样式
        private void listprintstyle()
        {
            // Load calls this after SetInterfaceStyle, so for any grid property set in both
            // methods the value set here wins.
            dataGridView1.RowHeadersVisible = false;//不显示左侧表格标题
            dataGridView1.EnableHeadersVisualStyles = false;//改变标题栏样式
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;//固定DataGridView头部高度，在下面的ColumnHeadersHeight属性中设置

            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            #region
            dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#D6E8EC");   //设置背景色
            dataGridView1.GridColor = ColorTranslator.FromHtml("#FFFFFF");         //设置网格线颜色 
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F2F2F2");//设置表头背景色
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E5E5E5");//设置行间背景相间的颜色         

            //设置标题栏字体
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#7F7F7F");

            //设置列表字体
            dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular);
            dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");

            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;//边框设置  
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;///////单元格边框显示样式
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//列标题边框显示样式
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//行标题边框显示样式
           
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//根据窗汗大小，平分datagridview显示列宽
            // The header size mode is assigned several times in this method. The last assignment,
            // DisableResizing, is the one that stays, together with the 46-pixel header height.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersHeight = 46;
            dataGridView1.RowTemplate.Height = 46;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // The designer adds no columns and nothing is bound yet when Load runs, so this loop
            // normally does nothing. Bound columns get centred headers from the default header
            // style instead.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            //列默认标题居中
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//列默认标题居中

            // This locks the whole grid. dataGridView1Show later turns grid-level read-only off
            // and locks each column except index 7.
            dataGridView1.ReadOnly = true;//设置DataGridView只读            
            dataGridView1.AllowUserToAddRows = false;//设置是否显示最后一行空行
            dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;//滚动条旋转方向

            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//禁用调整列标题大小

            //设置选中行的基色
            dataGridView1.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#0078D7");
            // The second GridColor assignment replaces the white one set above.
            dataGridView1.GridColor = ColorTranslator.FromHtml("#C1DADD");        //设置网格线颜色 
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;//边框设置  
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;///////单元格边框显示样式
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//列标题边框显示样式
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//行标题边框显示样式
            dataGridView1.ReadOnly = true;//设置DataGridView只读           
            dataGridView1.AllowUserToAddRows = false;//设置是否显示最后一行空行
            dataGridView1.AllowUserToResizeColumns = true;//允许调整列标题的大小
            dataGridView1.AllowUserToResizeRows = false;//禁用调整行标题大小
            #endregion
        }//列表样式

        //商品报损 DataGridView绑定
        private void dataGridView1Show()
        {
            // List<T> raises no change notifications, so the grid only sees lines added, removed
            // or edited in the list when it is unbound and bound again. That is why every change
            // ends with a call here. Columns are generated from the SubCommodityBreakShow
            // properties, and each name used below must match one or the indexer returns null and
            // throws.
            dataGridView1.DataSource = null;
            // The delete button is shown again only when there is at least one line to delete.
            BT_DeleteRow.Visible = false;
            if (List_CommodityBreakShow.Count > 0)
            {
                dataGridView1.DataSource = List_CommodityBreakShow;
                dataGridView1.Columns["id"].HeaderText = "ID";
                dataGridView1.Columns["accountId"].HeaderText = "账户ID";
                dataGridView1.Columns["parId"].HeaderText = "主单ID";
                dataGridView1.Columns["comCode"].HeaderText = "商品编码";
                dataGridView1.Columns["breakNum"].HeaderText = "报损数量";
                dataGridView1.Columns["comCost"].HeaderText = "成本";
                dataGridView1.Columns["comCostTotal"].HeaderText = "报损金额小计";
                dataGridView1.Columns["breakReasonId"].HeaderText = "报损原因ID";
                dataGridView1.Columns["breakReasonDescribe"].HeaderText = "报损原因";

                dataGridView1.Columns["comName"].HeaderText = "商品名称";
                dataGridView1.Columns["comUnit"].HeaderText = "单位";
                dataGridView1.Columns["comSize"].HeaderText = "规格";

                //隐藏列
                dataGridView1.Columns["id"].Visible = false;
                dataGridView1.Columns["accountId"].Visible = false;
                dataGridView1.Columns["parId"].Visible = false;
                dataGridView1.Columns["comCostTotal"].Visible = false;
                dataGridView1.Columns["breakReasonId"].Visible = false;
                //设置列宽
                dataGridView1.Columns["comCode"].Width = 240;
                dataGridView1.Columns["comName"].Width = 240;
                dataGridView1.Columns["comUnit"].Width = 120;
                dataGridView1.Columns["comSize"].Width = 120;
                dataGridView1.Columns["comCost"].Width = 120;
                dataGridView1.Columns["breakNum"].Width = 120;
                dataGridView1.Columns["breakReasonDescribe"].Width = 200;
                //设置列右对齐
                dataGridView1.Columns["comCost"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["breakNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                //调整列的位置
                dataGridView1.Columns["comCode"].DisplayIndex = 0;
                dataGridView1.Columns["comName"].DisplayIndex = 1;
                dataGridView1.Columns["comUnit"].DisplayIndex = 2;
                dataGridView1.Columns["comSize"].DisplayIndex = 3;
                dataGridView1.Columns["comCost"].DisplayIndex = 4;
                dataGridView1.Columns["breakNum"].DisplayIndex = 5;
                dataGridView1.Columns["breakReasonDescribe"].DisplayIndex = 6;

                // Grid-level ReadOnly has to be off for any column to be editable. The loop then
                // re-locks every column except index 7.
                dataGridView1.ReadOnly = false;
                foreach (DataGridViewColumn item in dataGridView1.Columns)
                {
                    // Index 7 is the column that CellValueChanged reads and copies into breakNum,
                    // so it is the only one left editable.
                    item.ReadOnly = item.Index != 7; // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                }

                // Jumps to column 7 of the last row and starts editing, so typed digits go
                // straight into the quantity of the newest line. The Count > 0 guard above keeps
                // the row index valid.
                dataGridView1.CurrentCell = dataGridView1.Rows[List_CommodityBreakShow.Count - 1].Cells[7];
                dataGridView1.CurrentRow.Selected = true;         //选择数量
                dataGridView1.BeginEdit(true);

                BT_DeleteRow.Visible = true;
            }
        }//商品报损 DataGridView绑定

        //设置总金额
        private void SetTotalCost()
        {
            totalcost = 0;
            foreach (SubCommodityBreakShow item in List_CommodityBreakShow)
            {
                // The total is rounded to 2 decimals after each line. For example, 2.50 × 3 gives
                // 7.50, then adding 1.333 × 2 gives 10.166, which rounds to 10.17.
                totalcost = Math.Round(totalcost + Convert.ToDouble(item.comCostTotal)*item.breakNum,2);
            }
            // "f2" always shows two decimals, so an empty list shows 0.00.
            LB_ComCostTotal.Text = "总报损金额：￥" + totalcost.ToString("f2");
        }

        //重置窗体
        private void CommodityBreak_FormReSet()
        {
            // Unbinds the grid and starts a fresh, empty list. The delete handler calls this when
            // no row is current.
            dataGridView1.DataSource = null;
            BT_DeleteRow.Visible = false;
            TB_FindCom.Text = "";
            LB_ComCostTotal.Text = "总报损金额：￥0.00";
            totalcost = 0;
            List_CommodityBreakShow = new List<SubCommodityBreakShow>();
            TB_FindCom.Focus();
        }//重置窗体

        /// <summary>
        /// 根据账户界面风格设置界面样式
        /// </summary>
        private void SetInterfaceStyle()
        {
            // Value "1" applies a black theme and "2" a blue one; any other value keeps the
            // designer colours. Grid colours set here can be replaced by listprintstyle, which
            // Load calls afterwards.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":
                    this.BackColor = Color.Black;//设置窗体园角形状的颜色//背景色      
                    this.TitleColor = System.Drawing.Color.White;//设置标题字体色泽
                    //设置关闭按钮背景颜色
                    this.CloseBoxBackColor = Color.Black;
                    //设置关闭按钮图标色泽
                    this.CloseBoxForeColor = Color.White;
                    //设置放大按钮背景颜色
                    this.MaxiBoxBackColor = Color.Black;
                    //设置放大按钮图标色泽
                    this.MaxiBoxForeColor = Color.White;
                    //设置缩小按钮背景颜色
                    this.MiniBoxBackColor = Color.Black;
                    //设置缩小按钮图标色泽
                    this.MiniBoxForeColor = Color.White;
                    //************************
                    label1.ForeColor = Color.White;
                    //************************
                    LB_ComCostTotal.ForeColor = Color.White;

                    TB_FindCom.ForeColor = Color.White;
                    TB_FindCom.BackColor = Color.Black;

                    //************************
                    //************************
                    BT_DeleteRow.BackColor = Color.Black;
                    BT_DeleteRow.ForeColor = Color.White;
                    //************************
                    BT_Commit.BackColor = Color.Black;
                    BT_Commit.ForeColor = Color.White;
                    //************************
                    //************************
                    dataGridView1.BackgroundColor = Color.Black;
                    dataGridView1.ForeColor = Color.Black;
                    dataGridView1.EnableHeadersVisualStyles = false;

                    dataGridView1.DefaultCellStyle.BackColor = Color.Black;
                    dataGridView1.DefaultCellStyle.ForeColor = Color.White;

                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Black;
                    dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                    //************************
                    break;
                case "2":
                    this.BackColor = Color.Blue;//设置窗体园角形状的颜色//背景色      
                    this.TitleColor = System.Drawing.Color.White;//设置标题字体色泽
                    //设置关闭按钮背景颜色
                    this.CloseBoxBackColor = Color.Blue;
                    //设置关闭按钮图标色泽
                    this.CloseBoxForeColor = Color.White;
                    //设置放大按钮背景颜色
                    this.MaxiBoxBackColor = Color.Blue;
                    //设置放大按钮图标色泽
                    this.MaxiBoxForeColor = Color.White;
                    //设置缩小按钮背景颜色
                    this.MiniBoxBackColor = Color.Blue;
                    //设置缩小按钮图标色泽
                    this.MiniBoxForeColor = Color.White;
                    //************************
                    label1.ForeColor = Color.White;
                    //************************
                    LB_ComCostTotal.ForeColor = Color.White;

                    TB_FindCom.ForeColor = Color.White;
                    TB_FindCom.BackColor = Color.Blue;

                    //************************
                    //************************
                    BT_DeleteRow.BackColor = Color.Blue;
                    BT_DeleteRow.ForeColor = Color.White;
                    //************************
                    BT_Commit.BackColor = Color.Blue;
                    BT_Commit.ForeColor = Color.White;
                    //************************
                    //************************                    
                    dataGridView1.BackgroundColor = Color.Blue;
                    dataGridView1.ForeColor = Color.Blue;
                    dataGridView1.EnableHeadersVisualStyles = false;

                    dataGridView1.DefaultCellStyle.BackColor = Color.Blue;
                    dataGridView1.DefaultCellStyle.ForeColor = Color.White;

                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue;
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Blue;
                    dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                    //************************
                    break;
                default:
                    break;
            }
        }//设置窗体显示风格

        private void CommodityBreak_Form_Load(object sender, EventArgs e)
        {
            //根据当前窗口大小设置datagridview的宽度和高度
            dataGridView1.Width = this.Width - 58;
            // The grid is sized from the form's current size, which the Maximized window state has
            // already set. For example, an 888-pixel-high form gives a 628-pixel-high grid.
            dataGridView1.Height = this.Height - 260;

            //根据账户界风格设置界面的样式
            SetInterfaceStyle();

            //列表样式
            listprintstyle();

            // y is the grid's bottom edge; the controls below are all placed relative to it.
            int y = dataGridView1.Location.Y + dataGridView1.Height;
            // Aligns the delete button's right and bottom edges with the grid's. For a grid at x 0
            // that is 1057 wide, a 126-wide button goes at x 931, sitting over the grid's
            // lower-right corner.
            BT_DeleteRow.Location = new Point(dataGridView1.Location.X + dataGridView1.Width - BT_DeleteRow.Width, y - BT_DeleteRow.Height);
            label1.Location = new Point(label1.Location.X, y + 10);
            LB_ComCostTotal.Location = new Point(LB_ComCostTotal.Location.X, y + 10);
            TB_FindCom.Location = new Point(TB_FindCom.Location.X, y + 41);
            BT_Commit.Location = new Point(BT_Commit.Location.X, y + 10);

            TB_FindCom.Focus();

            //获取报损原因
            bool tag = CommodityManager.getBreakReason(GlobalVar.Instance.accountid, out listBreakReason);
            // If the reasons cannot be loaded, the form shows a message and closes itself, so a
            // write-off cannot be entered without the reason list.
            if (!tag)
            {
                SmallMessage_Form smallMessage_Form = new SmallMessage_Form("获取报损原因失败！");
                smallMessage_Form.ShowDialog();
                smallMessage_Form.Dispose();
                this.Close();
            }
        }//窗体界面加载

        //文本框按下事件
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter on an empty or all-space box does nothing.
                if (TB_FindCom.Text.Trim() == "")
                {
                    return;//当文本框为空
                }

                // Input that fails this check is simply cleared. Input that passes goes to the
                // first of the checks below that succeeds.
                if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "5"))
                {
                    if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "0"))//输入的是拼音码
                    {
                        // Results go to FindProduct_Form, which is given this form. The grid and
                        // total are rebuilt after it closes, so lines added to the list while it
                        // was open appear then.
                        ClientBLLBaseOp useop = new ClientBLLBaseOp();
                        List<Shop_ComInfo> listcom = new List<Shop_ComInfo>();
                        listcom = useop.GetProductInfoByPinYin(GlobalVar.Instance.accountid, TB_FindCom.Text.Trim());
                        // Only a null result counts as not found here. An empty non-null list
                        // still opens the picker.
                        if (listcom != null)
                        {
                            FindProduct_Form findproduct_Form = new FindProduct_Form(listcom, this);
                            findproduct_Form.ShowDialog();
                            findproduct_Form.Dispose();
                            dataGridView1Show();
                            SetTotalCost();
                            TB_FindCom.Text = "";
                            TB_FindCom.Focus();
                        }
                        else
                        {
                            SmallMessage_Form smallmessage_Form = new SmallMessage_Form("没有此名称的商品！");
                            smallmessage_Form.ShowDialog();
                            smallmessage_Form.Dispose();
                            TB_FindCom.Text = "";
                        }
                    }
                    else if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "3"))//输入编码
                    {
                        Shop_ComInfo commodityinfo = new Shop_ComInfo();
                        ClientBLLBaseOp useop = new ClientBLLBaseOp();
                        // A result whose ComName is null is treated as not found. That case falls
                        // back to a short-code lookup, then to the online standard lookup.
                        commodityinfo = useop.GetProductInfoByID(TB_FindCom.Text.Trim(), GlobalVar.Instance.accountid);
                        if (commodityinfo.ComName == null)
                        {
                            List<Shop_ComInfo> listcomboinfo = new List<Shop_ComInfo>();
                            listcomboinfo = ProductManager.GetProductInfoByShortCode(TB_FindCom.Text.Trim(), "cast(shortCode as int)", "");
                            if (listcomboinfo != null && listcomboinfo.Count > 0)
                            {
                                // A single short-code match is added directly; several matches go
                                // to the picker.
                                if (listcomboinfo.Count == 1)
                                {
                                    AddList_CommodityBreakShow(listcomboinfo[0]);
                                    dataGridView1Show();
                                    SetTotalCost();
                                    TB_FindCom.Text = "";
                                    TB_FindCom.Focus();
                                }
                                else
                                {
                                    FindProduct_Form findproduct_Form = new FindProduct_Form(listcomboinfo, this);
                                    findproduct_Form.ShowDialog();
                                    findproduct_Form.Dispose();
                                    dataGridView1Show();
                                    SetTotalCost();
                                    TB_FindCom.Text = "";
                                    TB_FindCom.Focus();
                                }
                            }
                            else
                            {
                                // The standard lookup is tried only when a network connection is
                                // reported. With no network it goes straight to the not-found
                                // message.
                                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                                {
                                    commodityinfo = new Shop_ComInfo();
                                    commodityinfo = useop.GetProductInfoFromStandard(TB_FindCom.Text.Trim(), GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, "3", true);
                                    if (commodityinfo != null)
                                    {
                                        AddList_CommodityBreakShow(commodityinfo);
                                        dataGridView1Show();
                                        SetTotalCost();
                                        TB_FindCom.Text = "";
                                        TB_FindCom.Focus();
                                        // Returning here skips the not-found message below, which
                                        // is reached only when there is no network or the standard
                                        // lookup returns null.
                                        return;
                                    }
                                }
                                SmallMessage_Form smallmessage_Form = new SmallMessage_Form("没有此编码的商品！");
                                smallmessage_Form.ShowDialog();
                                smallmessage_Form.Dispose();
                                TB_FindCom.Text = "";
                            }
                        }
                        else
                        {
                            // A product found by code on the first lookup is added directly, with
                            // no picker.
                            AddList_CommodityBreakShow(commodityinfo);
                            dataGridView1Show();
                            SetTotalCost();
                            TB_FindCom.Text = "";
                            TB_FindCom.Focus();
                        }
                    }
                    else if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "5"))
                    {
                        ClientBLLBaseOp useop = new ClientBLLBaseOp();
                        List<Shop_ComInfo> listcom = new List<Shop_ComInfo>();
                        // Results are handled like the lookup above: null gives the not-found
                        // message, and anything else opens the picker.
                        listcom = ProductManager.GetProductInfoByCheckKey(TB_FindCom.Text.Trim(), "cast(shortCode as int)", "");
                        if (listcom != null)
                        {
                            FindProduct_Form findproduct_Form = new FindProduct_Form(listcom, this);
                            findproduct_Form.ShowDialog();
                            findproduct_Form.Dispose();
                            dataGridView1Show();
                            SetTotalCost();
                            TB_FindCom.Text = "";
                            TB_FindCom.Focus();
                        }
                        else
                        {
                            SmallMessage_Form smallmessage_Form = new SmallMessage_Form("没有此名称的商品！");
                            smallmessage_Form.ShowDialog();
                            smallmessage_Form.Dispose();
                            TB_FindCom.Text = "";
                        }
                    }
                    else
                    {
                        TB_FindCom.Text = "";
                    }
                }
                else
                {
                    TB_FindCom.Text = "";
                }
            }
        }//按下回车健

        //删除DataGridView选中行
        private void BT_DeleteRow_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current row there is nothing to delete, so the whole form is reset
                // instead.
                if (dataGridView1.CurrentRow == null)//如果列表没有数据，那么重置页面
                {
                    CommodityBreak_FormReSet();
                    return;
                }
                // The grid is bound straight to the list and never sorted here, and MultiSelect is
                // off. So the current row index is also the list index of the line to remove.
                List_CommodityBreakShow.RemoveAt(dataGridView1.CurrentRow.Index);//移除选中行

                //刷新DataGridView绑定
                dataGridView1Show();

                //设置总金额
                SetTotalCost();
            }
            catch
            {
                return;
            }
        }//删除DataGridView选中行

        //提交
        private void BT_Commit_Click(object sender, EventArgs e)
        {
            // With no lines, the commit button does nothing.
            if ((List_CommodityBreakShow != null) && (List_CommodityBreakShow.Count > 0))
            {
                //弹出备注对话框
                CommodityBreakRemark_Form commoditybreakremark_Form = new CommodityBreakRemark_Form(this);
                // The dialog is modal, so ifcommit and commodityBreakRemark are read only after it
                // has closed.
                commoditybreakremark_Form.ShowDialog();
                commoditybreakremark_Form.Dispose();
                if (ifcommit)//点击确定提交
                {
                    ///add commoditybreak
                    ClassLibrary.TableStructure.CommodityBreak commodityBreak = new ClassLibrary.TableStructure.CommodityBreak();
                    commodityBreak.accountId = GlobalVar.Instance.accountid;
                    // Uses the total from the last SetTotalCost call, which runs after every add,
                    // delete and quantity change.
                    commodityBreak.comCostTotal = totalcost;
                    commodityBreak.createUserName = GlobalVar.Instance.userloginname;
                    commodityBreak.remark = commodityBreakRemark;

                    // The header and all lines are passed together in one call; the stock update
                    // below depends on it returning true.
                    bool tag = CommodityManager.addCommodityBreakInfo(commodityBreak, List_CommodityBreakShow);
                    if (tag)
                    {
                        //更新商品库存
                        UpdateCommodityStockThread Thread_Operation = new UpdateCommodityStockThread(3, null, null, null, List_CommodityBreakShow, null, null, null, null);
                        // The stock update gets the same list that was just saved and starts only
                        // after a successful save. The form closes right after it starts.
                        Thread_Operation.StartThreadUpdateCommodityStock();

                        SmallMessage_Form smallmessage_Form = new SmallMessage_Form("报损成功！");
                        smallmessage_Form.ShowDialog();
                        smallmessage_Form.Dispose();
                        this.Close();
                    }
                    else
                    {
                        // On failure the form stays open with every line intact, so the user can
                        // commit again.
                        SmallMessage_Form smallmessage_Form = new SmallMessage_Form("报损失败，请重试！");
                        smallmessage_Form.ShowDialog();
                        smallmessage_Form.Dispose();
                    }
                }
            }
        }//提交保存单据

        //主广表格数据改变事件
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the edit is still open while its commit raises this event, so the
            // DataSource = null of the rebuild below would commit the typed text again, over the
            // value cleaned here, and raise this event again without end; the edit is closed first.
            dataGridView1.CancelEdit();
            DataGridViewCell sentselectcell = null;
            DataGridViewRow sentselectrow = null;
            try
            {
                //获取正在编辑的单元格
                sentselectcell = dataGridView1.CurrentCell;
                if (sentselectcell != null)
                {
                    // Only edits in column index 7 change a quantity; edits elsewhere fall
                    // through.
                    if ((sentselectcell.ColumnIndex == 7))//数量
                    {
                        sentselectrow = dataGridView1.CurrentRow;//获取编辑行
                        double breaknum = 1;
                        try
                        {
                            breaknum = Math.Round(Convert.ToDouble(sentselectrow.Cells[7].Value), 2);//获取单元格的值
                            // Negative quantities are reset to 1. Zero is kept, and such a line
                            // adds nothing to the total.
                            if (breaknum < 0)
                            {
                                sentselectrow.Cells[7].Value = 1;
                                breaknum = 1;
                            }

                            // The row index equals the list index because the grid is bound
                            // directly to the list.
                            List_CommodityBreakShow[sentselectcell.RowIndex].breakNum = breaknum;
                        }
                        catch
                        {
                            // Unparsable input is replaced by 1 in both the cell and the list.
                            sentselectrow.Cells[7].Value = 1;
                            breaknum = 1;
                            List_CommodityBreakShow[sentselectcell.RowIndex].breakNum = breaknum;
                            // Even with this return, the finally below still runs, so the grid is
                            // rebuilt and the total recomputed on both the valid and the invalid
                            // path.
                            return;
                        }
                        finally
                        {
                            //设置总金额
                            SetTotalCost();

                            //刷新DataGridView绑定
                            this.BeginInvoke(new MethodInvoker(dataGridView1Show));
                        }
                    }
                }
            }
            catch
            {
                return;
            }
            finally
            {
                if (sentselectcell != null)
                {
                    sentselectcell.Dispose();
                }
                if (sentselectrow != null)
                {
                    sentselectrow.Dispose();
                }
            }
        }//商品报损 DataGridView表格数据改变事件

        //窗体显示完成后的事件
        private void CommodityBreak_Form_Shown(object sender, EventArgs e)
        {
            //绑定报损原因
            BindBreakReason();
            // The combo stays hidden until a cell in the reason column becomes current.
            CB_BreakReasonTemp.Visible = false;
            // The handler is attached after BindBreakReason, so the index change caused by setting
            // DataSource does not write a reason into any line.
            CB_BreakReasonTemp.SelectedIndexChanged += new EventHandler(CB_BreakReasonTemp_SelectedIndexChanged);
            // As a child of the grid, the combo uses grid-relative coordinates, matching what
            // GetCellDisplayRectangle returns.
            dataGridView1.Controls.Add(CB_BreakReasonTemp);
        }

        //数据网格当前单元格改变事件
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentCell != null)
                {
                    // Hidden on every cell change, then shown again only if the new cell is in
                    // column index 11.
                    CB_BreakReasonTemp.Visible = false;

                    //当前列为报损原因列
                    if (dataGridView1.CurrentCell.ColumnIndex.Equals(11))
                    {
                        // Passing false asks for the whole cell rectangle, not only the visible
                        // part. The combo is then sized to cover the cell exactly.
                        Rectangle _Rectangle = dataGridView1.GetCellDisplayRectangle(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex, false);
                        CB_BreakReasonTemp.Left = _Rectangle.Left;
                        CB_BreakReasonTemp.Top = _Rectangle.Top;
                        CB_BreakReasonTemp.Width = _Rectangle.Width;
                        CB_BreakReasonTemp.Height = _Rectangle.Height;
                        CB_BreakReasonTemp.Visible = true;
                        CB_BreakReasonTemp.SelectedIndex = -1;
                    }
                }
                // Moving onto the quantity column starts editing at once, so no extra click is
                // needed.
                if ((List_CommodityBreakShow.Count > 0) && (dataGridView1.CurrentRow != null) && (dataGridView1.CurrentCell.ColumnIndex == 7))
                {
                    dataGridView1.BeginEdit(true);
                }
            }
            catch
            {
            }
        }

        //报损原因选中事件
        void CB_BreakReasonTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is used as an index into listBreakReason, which works because the
                // combo is bound to that same list in the same order.
                List_CommodityBreakShow[dataGridView1.CurrentRow.Index].breakReasonId = listBreakReason[CB_BreakReasonTemp.SelectedIndex].id;
                List_CommodityBreakShow[dataGridView1.CurrentRow.Index].breakReasonDescribe = listBreakReason[CB_BreakReasonTemp.SelectedIndex].reasonDescribe;
                // Cells 10 and 11 are written as reason id and description directly, so the grid
                // shows the choice without a rebind. The list is updated as well so the save sends
                // it.
                dataGridView1.CurrentRow.Cells[10].Value = listBreakReason[CB_BreakReasonTemp.SelectedIndex].id;
                dataGridView1.CurrentRow.Cells[11].Value = listBreakReason[CB_BreakReasonTemp.SelectedIndex].reasonDescribe;
            }
            catch
            {
            }
        }//报损原因选中事件

        //列表数据错误事件
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because this handler is attached, the grid does not show its default error dialog
            // for bad cell values; the handler itself changes nothing else.
            e.Cancel = false;
        }//列表数据错误事件

        //禁止窗口闪烁
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams paras = base.CreateParams;
                /*
                 * 其中0x02000000即为值WS_EX_COMPOSITED ，使用WS_EX_COMPOSITED关键在于它将窗口的所有子级转换为一个“堆叠”的结构。
                 * 就是说使用这种风格的窗口的绘制处理依赖与他的子级，它的子窗口最终才被绘制，
                 * 这就使得窗口支持透明和消除重绘时的闪烁现象。注意WS_EX_COMPOSITED消除闪烁会导致的3个问题：
                 * 1.子窗口不能接受TextChanged 时间信息，而且在实际中可能会出现奇怪的问题。
                 * 2.run-down menus 不再显示。 3.子属性WS_CLIPCHILDREN在使用WS_EX_COMPOSITED的情况下不起作用。 
                 */
                paras.ExStyle |= 0x02000000;
                return paras;
            }
        }

        #region 快捷键
        //窗体上按键按下的事件
        private void CommodityBreak_Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Letters are routed to the search box, and Up/Down to the grid; every other key
            // passes through.
            switch (e.KeyCode)
            {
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
                    // A letter typed while the focus is elsewhere is appended to the search box.
                    // Focus then moves there with the caret at the end, so scanning or typing can
                    // continue.
                    if (!TB_FindCom.Focused)
                    {
                        e.Handled = true;
                        TB_FindCom.Text = TB_FindCom.Text + ClassLibrary.HotKey.HotKeyHelper.GetStringKeyValue(e);
                        TB_FindCom.Focus();
                        TB_FindCom.SelectionStart = TB_FindCom.Text.Length;
                        TB_FindCom.ScrollToCaret();
                    }
                    break;
                case (Keys.Up):
                case (Keys.Down):
                    // The grid did not receive this key press itself, so after focusing it the
                    // grid's own handler is called directly.
                    if (!dataGridView1.Focused)
                    {
                        e.Handled = true;
                        dataGridView1.Focus();
                        dataGridView1_KeyDown(sender, e);
                    }
                    break;
                default:
                    break;
            }
        }//窗体上按键按下的事件

        //dataGridView按键按下
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((List_CommodityBreakShow.Count > 0) && (dataGridView1.CurrentRow != null))
            {
                if (e.KeyCode == Keys.Up)
                {
                    e.Handled = true;
                    // The grid is bound to the list, so the current row's index is its line's index.
                    for (int i = 0; i < List_CommodityBreakShow.Count; i++)
                    {
                        if ((i == dataGridView1.CurrentRow.Index) && (i >= 1))
                        {
                            // Moves to the quantity cell of the row above. The i >= 1 check keeps
                            // the top row from moving up.
                            dataGridView1.CurrentCell = dataGridView1.Rows[i - 1].Cells["breakNum"];
                            dataGridView1.CurrentRow.Selected = true;
                            dataGridView1.BeginEdit(true);
                            return;
                        }
                    }
                    // Reached on the top row; the cursor stays and
                    // editing restarts on the quantity cell.
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["breakNum"];
                    dataGridView1.BeginEdit(true);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    e.Handled = true;
                    for (int i = 0; i < List_CommodityBreakShow.Count; i++)
                    {
                        // The (i + 1) < Count check keeps the last row from moving down.
                        if ((i == dataGridView1.CurrentRow.Index) && ((i + 1) < List_CommodityBreakShow.Count))
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i + 1].Cells["breakNum"];
                            dataGridView1.CurrentRow.Selected = true;
                            dataGridView1.BeginEdit(true);
                            return;
                        }
                    }
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["breakNum"];
                    dataGridView1.BeginEdit(true);
                }
                else
                {
                    // Any other key sends the cursor back to the current row's quantity cell in
                    // edit mode.
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["breakNum"];
                    dataGridView1.BeginEdit(true);
                }
            }
        }//dataGridView按键按下

        //DataGridView单元格被单击事件
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the quantity column starts editing straight away.
            if ((List_CommodityBreakShow.Count > 0) && (dataGridView1.CurrentRow != null) && (dataGridView1.CurrentCell.ColumnIndex == 7))
            {
                dataGridView1.BeginEdit(true);
            }
        }
        #endregion

        //数据网格重绘事件
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // The quantity and reason cells are recoloured on every paint, so rows added by a
            // rebind get these colours too.
            if (dataGridView1.RowCount > 0)
            {
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["breakNum"].Style.BackColor = ColorTranslator.FromHtml("#8FD4EB");//设置数量列基色          
                    dataGridView1.Rows[i].Cells["breakReasonDescribe"].Style.BackColor = System.Drawing.Color.Pink;//设置报损原因列基色
                }
            }
        }//数据网格重绘事件

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox TB_FindCom;
        private System.Windows.Forms.Label LB_ComCostTotal;
        private System.Windows.Forms.Button BT_Commit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BT_DeleteRow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It attaches the grid's click, value, current-cell, error, paint and key
        /// handlers, and the form's Load, Shown and KeyDown handlers. MultiSelect is off, so
        /// CurrentRow is the only row the delete button acts on. CharacterCasing.Upper makes all
        /// search text upper case before any lookup sees it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.TB_FindCom = new System.Windows.Forms.TextBox();
            this.LB_ComCostTotal = new System.Windows.Forms.Label();
            this.BT_Commit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.BT_DeleteRow = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.Location = new System.Drawing.Point(0, 40);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1115, 562);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // TB_FindCom
            // 
            this.TB_FindCom.BackColor = System.Drawing.Color.White;
            this.TB_FindCom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_FindCom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_FindCom.Location = new System.Drawing.Point(12, 669);
            this.TB_FindCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_FindCom.MaxLength = 100;
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new System.Drawing.Size(329, 34);
            this.TB_FindCom.TabIndex = 4;
            this.TB_FindCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_FindCom_KeyDown);
            // 
            // LB_ComCostTotal
            // 
            this.LB_ComCostTotal.AutoSize = true;
            this.LB_ComCostTotal.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_ComCostTotal.Location = new System.Drawing.Point(384, 634);
            this.LB_ComCostTotal.Name = "LB_ComCostTotal";
            this.LB_ComCostTotal.Size = new System.Drawing.Size(283, 30);
            this.LB_ComCostTotal.TabIndex = 88;
            this.LB_ComCostTotal.Text = "总报损金额：￥0.00";
            // 
            // BT_Commit
            // 
            this.BT_Commit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Commit.BackColor = System.Drawing.Color.Transparent;
            this.BT_Commit.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.提交;
            this.BT_Commit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Commit.FlatAppearance.BorderSize = 0;
            this.BT_Commit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Commit.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Commit.ForeColor = System.Drawing.Color.White;
            this.BT_Commit.Location = new System.Drawing.Point(807, 616);
            this.BT_Commit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Commit.Name = "BT_Commit";
            this.BT_Commit.Size = new System.Drawing.Size(297, 90);
            this.BT_Commit.TabIndex = 89;
            this.BT_Commit.UseVisualStyleBackColor = false;
            this.BT_Commit.Click += new System.EventHandler(this.BT_Commit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 634);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 27);
            this.label1.TabIndex = 90;
            this.label1.Text = "请输入商品编码/短码/拼音码/商品名：";
            // 
            // BT_DeleteRow
            // 
            this.BT_DeleteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_DeleteRow.BackColor = System.Drawing.Color.Transparent;
            this.BT_DeleteRow.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.删除行;
            this.BT_DeleteRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_DeleteRow.FlatAppearance.BorderSize = 0;
            this.BT_DeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_DeleteRow.ForeColor = System.Drawing.Color.White;
            this.BT_DeleteRow.Location = new System.Drawing.Point(987, 559);
            this.BT_DeleteRow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_DeleteRow.Name = "BT_DeleteRow";
            this.BT_DeleteRow.Size = new System.Drawing.Size(126, 47);
            this.BT_DeleteRow.TabIndex = 91;
            this.BT_DeleteRow.UseVisualStyleBackColor = false;
            this.BT_DeleteRow.Visible = false;
            this.BT_DeleteRow.Click += new System.EventHandler(this.BT_DeleteRow_Click);
            // 
            // CommodityBreak_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1115, 888);
            this.Controls.Add(this.BT_DeleteRow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BT_Commit);
            this.Controls.Add(this.LB_ComCostTotal);
            this.Controls.Add(this.TB_FindCom);
            this.Controls.Add(this.dataGridView1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "CommodityBreak_Form";
            this.Opacity = 0.99D;
            this.Text = "商品报损";
            this.Title = "商品报损";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.TopMost = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CommodityBreak_Form_Load);
            this.Shown += new System.EventHandler(this.CommodityBreak_Form_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommodityBreak_Form_KeyDown);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.TB_FindCom, 0);
            this.Controls.SetChildIndex(this.LB_ComCostTotal, 0);
            this.Controls.SetChildIndex(this.BT_Commit, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.BT_DeleteRow, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
