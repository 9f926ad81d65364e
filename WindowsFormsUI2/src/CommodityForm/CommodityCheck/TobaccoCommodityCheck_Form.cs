/*
 * Runs a tobacco stock count. A search typed into TB_FindCom resolves to a product, and
 * AddList_SubCommodityCheck turns that product and its linked items into one display row in
 * List_SubCommodityCheckShow and one saved entry per item in List_SubCommodityCheck;
 * dataGridView1Show then rebinds the grid. The two lists are the shared state: each grid row's
 * comCode is the first item returned by getAllLocalRelatedComInfo, and every item in that related
 * list has an entry in List_SubCommodityCheck. Typing into cell 16 runs
 * dataGridView1_CellValueChanged, which writes the whole count to the display row, the integer
 * part to the main item and a scaled fraction to linked items that have a split rule.
 * BT_Commit_Click reads the public ifcommit and commodityCheckRemark fields after the remark
 * dialog closes. It then saves only List_SubCommodityCheck, starts the stock update and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using WindowsFormsUI2.MessageForm;
using ClientBusinessBLL;
using WindowsFormsUI2.common;
using ClassLibrary.Utilities;
using ClassLibrary.UIShow;
using WindowsFormsUI2.MainForm;
using ClientBusinessBLL.Other;
using ClientBusinessBLL.Utilities;
using ClassLibrary.HotKey;

namespace WindowsFormsUI2.CommodityForm.CommodityCheck
{
    public partial class TobaccoCommodityCheck_Form : FFormStyle.fForm
    {
        //是否提交盘点
        public bool ifcommit = false;
        /// <summary>
        /// Together with ifcommit above, this is read by BT_Commit_Click only after
        /// TobaccoCommodityCheckRemark_Form, which is given this form, has closed. The remark is
        /// copied into the saved check header, and nothing is saved unless ifcommit is true at that
        /// point.
        /// </summary>
        public string commodityCheckRemark = "";
        /// <summary>
        /// Set through SetIsConfirm and read by FF_BT_Close_Click after its confirmation dialog.
        /// While it stays false, the form does not close.
        /// </summary>
        bool isconfirm = false;
        //存储当前选的行数
        public int globSelectedRowIndex = -1;
        /// <summary>
        /// One entry per physical item, main and linked alike, matched by comCode. This list, not
        /// the display list, is saved and handed to the stock update, so its newStockNum values are
        /// what a commit records.
        /// </summary>
        List<SubCommodityCheck> List_SubCommodityCheck = new List<SubCommodityCheck>();
        /// <summary>
        /// One grid row per main item, holding the combined count typed by staff and its
        /// difference. It is bound directly as the grid's DataSource, so its order is the grid row
        /// order, and the delete and edit handlers rely on that when they use a grid row index as a
        /// list index.
        /// </summary>
        List<TobaccoSubCommodityCheckShow> List_SubCommodityCheckShow = new List<TobaccoSubCommodityCheckShow>();

        /// <summary>
        /// Builds the controls, turns on double buffering, then raises the shared
        /// isOpenTobaccoCommodityCheckForm flag. That flag is lowered again only by a successful
        /// commit or a confirmed close.
        /// </summary>
        public TobaccoCommodityCheck_Form()
        {
            InitializeComponent();
            set_load();
            CommonParameters.Instance.isOpenTobaccoCommodityCheckForm = true;
        }

        /// <summary>
        /// Lets another form record a confirmation that FF_BT_Close_Click checks once its dialog
        /// returns.
        /// </summary>
        public void SetIsConfirm(bool isconf)
        {
            this.isconfirm = isconf;
        }

        //固定窗口宽度
        private void setminsize()
        {
            // Uses the primary screen's full Bounds, which include the taskbar area, rather than
            // its working area.
            Width = Screen.PrimaryScreen.Bounds.Width;
            Height = Screen.PrimaryScreen.Bounds.Height;
        }

        /// <summary>
        /// 打开双缓冲
        /// </summary>
        /// <param name="control">控件名</param>
        private void DoubleBuffer(Control control)
        {
            // Matches on the exact runtime type name, so subclasses with other names are skipped.
            // Container types are both buffered and walked into, while TabPage is only walked
            // into.
            foreach (Control c in control.Controls)//控件全面启动SetDoubleBuffered
            {
                Type t = c.GetType();
                if (t.Name.Equals("Button") || t.Name.Equals("TextBox") || t.Name.Equals("Label") || t.Name.Equals("DateTimePicker")
                    || t.Name.Equals("Panel") || t.Name.Equals("DataGridView") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl")
                    || t.Name.Equals("Label") || t.Name.Equals("SplitContainer"))
                {
                    // DoubleBuffered is a protected member of Control, so it is set through
                    // reflection with NonPublic instance binding.
                    t.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(c, true, null);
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
        //加载方法
        void set_load()
        {
            // Any exception from the style calls or the reflective buffering is caught and
            // ignored, so the form still opens, just without buffering on the controls not yet
            // reached.
            try
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                DoubleBuffer(this);
            }
            catch
            {
            }

        }
        /// <summary>
        /// 增加List_ComInfo
        /// </summary>
        /// <param name="commodityinfo"></param>
        public void AddList_SubCommodityCheck(Shop_ComInfo commodityinfo)
        {
            // Both lists are recreated if null, so the lookups and Count checks below never work
            // on a null list.
            if (this.List_SubCommodityCheck == null)
            {
                this.List_SubCommodityCheck = new List<SubCommodityCheck>();
            }
            if (this.List_SubCommodityCheckShow == null)
            {
                this.List_SubCommodityCheckShow = new List<TobaccoSubCommodityCheckShow>();
            }
            // The first element of the related list is treated as the main item: its code keys the
            // display row, and only it receives the integer part of a count. The rest are linked
            // items. A null or empty result adds nothing and only leaves globSelectedRowIndex at
            // -1.
            List<Shop_ComInfo> listShop_ComInfo = CommodityManager.getAllLocalRelatedComInfo(commodityinfo);
            if (listShop_ComInfo != null && listShop_ComInfo.Count > 0)
            {
                if (this.List_SubCommodityCheckShow.Count > 0)
                {
                    // An item already on screen is never added twice. Its row index is kept in
                    // globSelectedRowIndex, and the method returns before the reset to -1 at the
                    // end, so the grid reselects that row instead of the last one.
                    for (int i = 0; i < this.List_SubCommodityCheckShow.Count; i++)
                    {
                        if (listShop_ComInfo[0].ComCode == this.List_SubCommodityCheckShow[i].comCode)
                        {
                            globSelectedRowIndex = i;
                            return;
                        }
                    }
                }
                TobaccoSubCommodityCheckShow tobaccoSubCommodityCheckShow = new TobaccoSubCommodityCheckShow();
                tobaccoSubCommodityCheckShow.accountId = GlobalVar.Instance.accountid;
                tobaccoSubCommodityCheckShow.comCode = listShop_ComInfo[0].ComCode;
                tobaccoSubCommodityCheckShow.comName = listShop_ComInfo[0].ComName;
                tobaccoSubCommodityCheckShow.comCost = listShop_ComInfo[0].ComCost;
                // Convert.ToInt32 rounds to the nearest whole number, with halves going to the
                // even neighbour. The per-item entries below instead round to two decimal places.
                tobaccoSubCommodityCheckShow.oldStockNum = Convert.ToInt32(listShop_ComInfo[0].ComNumber);
                // The difference for this row is measured against the figure from
                // getComprehensiveStockNumber, not against oldStockNum.
                tobaccoSubCommodityCheckShow.oldComprehensiveStockNum = CommodityManager.getComprehensiveStockNumber(listShop_ComInfo[0], "normal").comprehensiveStockNumber;
                tobaccoSubCommodityCheckShow.strOldComprehensiveStockNum = tobaccoSubCommodityCheckShow.oldComprehensiveStockNum.ToString();
                tobaccoSubCommodityCheckShow.newStockNum = 0;
                tobaccoSubCommodityCheckShow.newComprehensiveStockNum = 0;
                // A new row starts with a count of 0, so its difference is minus the whole stock.
                // With 12.5 on record and a cost of 20, differentStockNum is -12.5 and
                // differentCostTotal is -250 until a count is typed.
                tobaccoSubCommodityCheckShow.differentStockNum = Math.Round(tobaccoSubCommodityCheckShow.newComprehensiveStockNum - tobaccoSubCommodityCheckShow.oldComprehensiveStockNum, 4);
                tobaccoSubCommodityCheckShow.differentCostTotal = Math.Round(tobaccoSubCommodityCheckShow.differentStockNum * tobaccoSubCommodityCheckShow.comCost, 2);
                tobaccoSubCommodityCheckShow.createTime = System.DateTime.Now;
                tobaccoSubCommodityCheckShow.updateTime = tobaccoSubCommodityCheckShow.createTime;
                tobaccoSubCommodityCheckShow.lastEditBy = GlobalVar.Instance.userloginname;
                this.List_SubCommodityCheckShow.Add(tobaccoSubCommodityCheckShow);
                // Every related item gets an entry, whether or not an earlier search already
                // created one.
                for (int i = 0; i < listShop_ComInfo.Count; i++)
                {
                    SubCommodityCheck subCommodityCheck = (from a in this.List_SubCommodityCheck
                                                           where a.comCode.Equals(listShop_ComInfo[i].ComCode)
                                                           select a).FirstOrDefault<SubCommodityCheck>();
                    // An existing entry, such as a linked item shared with a row already listed,
                    // is moved to the end of the list rather than duplicated, and its display text
                    // is set again.
                    if (subCommodityCheck != null)
                    {
                        this.List_SubCommodityCheck.Remove(subCommodityCheck);
                        subCommodityCheck.strOldComprehensiveStockNum = "-";
                        // Only the main item of a group with more than one item shows its
                        // comprehensive stock as text. Every other entry, and an item with no
                        // links, shows "-".
                        if (i == 0 && listShop_ComInfo.Count > 1)
                        {
                            subCommodityCheck.strOldComprehensiveStockNum = subCommodityCheck.oldComprehensiveStockNum.ToString();
                        }
                        this.List_SubCommodityCheck.Add(subCommodityCheck);
                    }
                    else
                    {
                        SubCommodityCheck subCommodityCheck2 = new SubCommodityCheck();
                        subCommodityCheck2.accountId = GlobalVar.Instance.accountid;
                        subCommodityCheck2.comCode = listShop_ComInfo[i].ComCode;
                        subCommodityCheck2.comName = listShop_ComInfo[i].ComName;
                        subCommodityCheck2.comCost = listShop_ComInfo[i].ComCost;
                        subCommodityCheck2.oldStockNum = Math.Round(listShop_ComInfo[i].ComNumber, 2);
                        subCommodityCheck2.newStockNum = 0;
                        // newStockNum is 0 here, so the difference is minus the recorded stock,
                        // rounded to two places, and its cost follows from comCost.
                        subCommodityCheck2.differentStockNum = Math.Round(((double)subCommodityCheck2.newStockNum - subCommodityCheck2.oldStockNum), 2);
                        subCommodityCheck2.differentCostTotal = Math.Round(subCommodityCheck2.differentStockNum * subCommodityCheck2.comCost, 2);
                        subCommodityCheck2.createTime = System.DateTime.Now;
                        subCommodityCheck2.updateTime = subCommodityCheck2.createTime;
                        subCommodityCheck2.lastEditBy = GlobalVar.Instance.userloginname;
                        subCommodityCheck2.oldComprehensiveStockNum = CommodityManager.getComprehensiveStockNumber(listShop_ComInfo[i], "normal").comprehensiveStockNumber;
                        subCommodityCheck2.strOldComprehensiveStockNum = "-";
                        if (i == 0 && listShop_ComInfo.Count > 1)
                        {
                            subCommodityCheck2.strOldComprehensiveStockNum = subCommodityCheck2.oldComprehensiveStockNum.ToString();
                        }
                        this.List_SubCommodityCheck.Add(subCommodityCheck2);
                    }
                }
            }
            // Reaching this line means a row was appended or nothing was found, so -1 makes
            // dataGridView1Show select the last row.
            globSelectedRowIndex = -1;
        }
        /// <summary>
        /// 更新dataGridView1里的List_ComInfo的数据
        /// </summary>
        /// <param name="selectedRowIndex"></param>
        private void dataGridView1Show(int selectedRowIndex = -1)
        {
            // Clearing DataSource first makes reassigning the same list instance rebuild the rows
            // and columns from its current contents. With an empty list the grid stays empty and
            // the delete button stays hidden.
            dataGridView1.DataSource = null;
            BT_DeleteRow.Visible = false;
            if (this.List_SubCommodityCheckShow.Count > 0)
            {
                dataGridView1.DataSource = this.List_SubCommodityCheckShow;
                #region
                // Columns are looked up by the property names of TobaccoSubCommodityCheckShow, so
                // renaming one of those properties makes these lines fail at run time.
                dataGridView1.Columns["id"].HeaderText = "ID";
                dataGridView1.Columns["accountId"].HeaderText = "账户ID";
                dataGridView1.Columns["parId"].HeaderText = "主单ID";
                dataGridView1.Columns["comCode"].HeaderText = "商品编码";
                dataGridView1.Columns["comName"].HeaderText = "商品名称";
                dataGridView1.Columns["comCost"].HeaderText = "商品成本";
                dataGridView1.Columns["oldStockNum"].HeaderText = "盘前库存";
                dataGridView1.Columns["newStockNum"].HeaderText = "盘后库存";
                dataGridView1.Columns["differentStockNum"].HeaderText = "差异库存";
                dataGridView1.Columns["differentCostTotal"].HeaderText = "盈亏金额";
                dataGridView1.Columns["oldComprehensiveStockNum"].HeaderText = "盘前综合库存";
                dataGridView1.Columns["strOldComprehensiveStockNum"].HeaderText = "盘前综合库存";
                dataGridView1.Columns["newComprehensiveStockNum"].HeaderText = "盘后综合库存";
                dataGridView1.Columns["id"].Visible = false;
                dataGridView1.Columns["accountId"].Visible = false;
                dataGridView1.Columns["parId"].Visible = false;
                dataGridView1.Columns["createTime"].Visible = false;
                dataGridView1.Columns["updateTime"].Visible = false;
                dataGridView1.Columns["lastEditBy"].Visible = false;
                dataGridView1.Columns["comment"].Visible = false;
                dataGridView1.Columns["oldStockNum"].Visible = false;
                dataGridView1.Columns["newStockNum"].Visible = false;
                dataGridView1.Columns["strOldComprehensiveStockNum"].Visible = false;
                dataGridView1.Columns["comCode"].Width = 240;
                dataGridView1.Columns["comName"].Width = 240;
                dataGridView1.Columns["comCost"].Width = 120;
                dataGridView1.Columns["oldComprehensiveStockNum"].Width = 160;
                dataGridView1.Columns["newComprehensiveStockNum"].Width = 160;
                dataGridView1.Columns["differentStockNum"].Width = 120;
                dataGridView1.Columns["differentCostTotal"].Width = 160;
                dataGridView1.Columns["comCost"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["oldStockNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["newStockNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["differentStockNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["differentCostTotal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["strOldComprehensiveStockNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["oldComprehensiveStockNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["newComprehensiveStockNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["comCode"].DisplayIndex = 0;
                dataGridView1.Columns["comName"].DisplayIndex = 1;
                dataGridView1.Columns["comCost"].DisplayIndex = 2;
                dataGridView1.Columns["oldComprehensiveStockNum"].DisplayIndex = 3;
                dataGridView1.Columns["newComprehensiveStockNum"].DisplayIndex = 4;
                dataGridView1.Columns["differentStockNum"].DisplayIndex = 5;
                dataGridView1.Columns["differentCostTotal"].DisplayIndex = 6;
                #endregion
                dataGridView1.RowHeadersVisible = false;
                // The grid is opened for editing as a whole, then every column except index 16 is
                // locked. That leaves one cell per row where counts are typed.
                dataGridView1.ReadOnly = false;
                foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
                {
                    dgvc.ReadOnly = dgvc.Index != 16; // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                }
                // -1 selects the last row. Any other value is used directly as a row index and
                // must exist in the rebuilt grid.
                if (selectedRowIndex == -1)
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[this.List_SubCommodityCheckShow.Count - 1].Cells[16];
                }
                else
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[selectedRowIndex].Cells[16];
                }
                dataGridView1.CurrentRow.Selected = true;
                // BeginEdit(true) selects the cell's whole text, so the digits typed next replace
                // the old count instead of adding to it.
                dataGridView1.BeginEdit(true);
                BT_DeleteRow.Visible = true;
            }

        }
        /// <summary>
        /// 重置此界面
        /// </summary>
        private void CommodityCheck_FormReSet()
        {
            // Discards both lists entirely, so nothing counted so far survives. The delete handler
            // calls this when there is no current row.
            dataGridView1.DataSource = null;
            BT_DeleteRow.Visible = false;
            TB_FindCom.Text = "";
            List_SubCommodityCheck = new List<SubCommodityCheck>();
            List_SubCommodityCheckShow = new List<TobaccoSubCommodityCheckShow>();
            TB_FindCom.Focus();
        }
        //皮肤
        private void SetInterfaceStyle()
        {
            // Only the settings "1" and "2" change colours; any other value keeps the designer
            // colours.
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
                    label1.ForeColor = Color.White;
                    TB_FindCom.ForeColor = Color.White;
                    this.TB_FindCom.BackColor = Color.Black;
                    BT_DeleteRow.BackColor = Color.Black;
                    BT_DeleteRow.ForeColor = Color.White;
                    BT_Commit.BackColor = Color.Black;
                    BT_Commit.ForeColor = Color.White;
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
                    label1.ForeColor = Color.White;
                    TB_FindCom.ForeColor = Color.White;
                    this.TB_FindCom.BackColor = Color.Blue;
                    BT_DeleteRow.BackColor = Color.Blue;
                    BT_DeleteRow.ForeColor = Color.White;
                    BT_Commit.BackColor = Color.Blue;
                    BT_Commit.ForeColor = Color.White;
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
        //加载
        private void TobaccoCommodityCheck_Form_Load(object sender, EventArgs e)
        {
            // Sizes the grid from the form size first, because the delete button, label, search
            // box and commit button are all placed relative to the grid's computed bottom edge.
            dataGridView1.Width = this.Width - 20;
            dataGridView1.Height = this.Height - 260;
            // listprintstyle runs after the skin, so its grid background and row colours replace
            // the ones the skin has just set.
            this.SetInterfaceStyle();//界面的皮肤设置
            listprintstyle();
            int bottomY = dataGridView1.Location.Y + dataGridView1.Height;
            BT_DeleteRow.Location = new Point(dataGridView1.Location.X + dataGridView1.Width - BT_DeleteRow.Width, bottomY - BT_DeleteRow.Height);
            label1.Location = new Point(label1.Location.X, bottomY + 10);
            TB_FindCom.Location = new Point(TB_FindCom.Location.X, bottomY + 41);
            BT_Commit.Location = new Point(BT_Commit.Location.X, bottomY + 10);
            TB_FindCom.Focus();
        }

        /// <summary>
        /// DataGridView打印风格
        /// </summary>
        void listprintstyle()
        {
            // Leaves the grid read-only; dataGridView1Show reopens it once rows exist. At load the
            // grid has no columns yet, so the header loop below does nothing at that point.
            dataGridView1.RowHeadersVisible = true;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView1.ShowCellToolTips = true;//指示当鼠标放到用户界面控件上方时是否显示工具提示。
            dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");
            dataGridView1.GridColor = ColorTranslator.FromHtml("#D2E1ED");
            dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 12, FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            dataGridView1.RowsDefaultCellStyle.Font = new Font("微软雅黑", 12, FontStyle.Regular);
            dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            dataGridView1.BorderStyle = BorderStyle.None;
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;//设置所有表格的边框样式
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//设置行头边框样式
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//设置列表头边框样式

            // The header height only takes effect while the height mode is not AutoSize, so
            // resizing is enabled to set 38 and then disabled to keep it fixed.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersHeight = 38;
            dataGridView1.RowTemplate.Height = 38;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ReadOnly = true;//设定不允许更改datagridview中的数据 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeColumns = true;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.ScrollBars = ScrollBars.Both;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }
        /// <summary>
        /// 输入编号事件，回车执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search; blank or whitespace-only text is ignored.
            if (e.KeyCode == Keys.Enter)
            {
                if (TB_FindCom.Text.Trim() == "")
                {
                    return;
                }
                // Text that fails StringCheckChar with "5" is simply cleared. Otherwise the nested
                // checks call StringCheckChar with "0", "3" and "5" in that order, and the first
                // match picks the search.
                if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "5"))
                {
                    if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "0"))//如果为拼音码输入查询
                    {
                        // Any non-null result, even an empty list, opens FindProduct_Form with
                        // this form. The grid is then redrawn at whatever globSelectedRowIndex
                        // holds once the dialog closes.
                        ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
                        List<Shop_ComInfo> findShop_ComInfoList = new List<Shop_ComInfo>();
                        findShop_ComInfoList = clientBLLBaseOp.GetProductInfoByPinYin(GlobalVar.Instance.accountid, TB_FindCom.Text.Trim());
                        if (findShop_ComInfoList != null)
                        {
                            FindProduct_Form findProductForm = new FindProduct_Form(findShop_ComInfoList, this);
                            findProductForm.ShowDialog();
                            findProductForm.Dispose();
                            dataGridView1Show(globSelectedRowIndex);
                            TB_FindCom.Text = "";
                            TB_FindCom.Focus();
                        }
                        else
                        {
                            SmallMessage_Form sm = new SmallMessage_Form("没有此名称的商品！");
                            sm.ShowDialog();
                            sm.Dispose();
                            TB_FindCom.Text = "";
                        }
                    }
                    else if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "3"))//查询条件为编码
                    {
                        Shop_ComInfo findShop_ComInfo = new Shop_ComInfo();
                        ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
                        // A local hit is recognised by a non-null ComName. A product object
                        // without a name counts as not found and falls through to the short-code
                        // search.
                        findShop_ComInfo = clientBLLBaseOp.GetProductInfoByID(TB_FindCom.Text.Trim(), GlobalVar.Instance.accountid);//从本地数据库根据商品编号搜索
                        if (findShop_ComInfo.ComName == null)//如果没有查询到，则从服务器获取
                        {
                            List<Shop_ComInfo> findShop_ComInfoList = new List<Shop_ComInfo>();
                            findShop_ComInfoList = ProductManager.GetProductInfoByShortCode(TB_FindCom.Text.Trim(), "cast(shortCode as int)", "");
                            if (findShop_ComInfoList != null && findShop_ComInfoList.Count > 0)
                            {
                                // A single short-code match is added directly; several matches
                                // open the chooser so staff can pick one.
                                if (findShop_ComInfoList.Count == 1)
                                {
                                    AddList_SubCommodityCheck(findShop_ComInfoList[0]);
                                    dataGridView1Show(globSelectedRowIndex);
                                    TB_FindCom.Text = "";
                                    TB_FindCom.Focus();
                                }
                                else
                                {
                                    FindProduct_Form findProductForm = new FindProduct_Form(findShop_ComInfoList, this);
                                    findProductForm.ShowDialog();
                                    findProductForm.Dispose();
                                    dataGridView1Show(globSelectedRowIndex);
                                    TB_FindCom.Text = "";
                                    TB_FindCom.Focus();
                                }
                            }
                            else
                            {
                                ///从标准库搜索
                                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                                {
                                    // With a network connection the standard catalogue is queried
                                    // last, and a non-null product is added the same way as a
                                    // local one.
                                    findShop_ComInfo = new Shop_ComInfo();
                                    findShop_ComInfo = clientBLLBaseOp.GetProductInfoFromStandard(TB_FindCom.Text.Trim(), GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, "3", true);
                                    if (findShop_ComInfo != null)//如果不为空
                                    {
                                        AddList_SubCommodityCheck(findShop_ComInfo);
                                        dataGridView1Show(globSelectedRowIndex);
                                        TB_FindCom.Text = "";
                                        TB_FindCom.Focus();
                                    }
                                    else
                                    {
                                        SmallMessage_Form sm = new SmallMessage_Form("没有此编码的商品！");
                                        sm.ShowDialog();
                                        sm.Dispose();
                                        TB_FindCom.Text = "";
                                    }
                                }
                                else
                                {
                                    // Without a connection the code search ends here with a
                                    // not-found message, and the text is cleared.
                                    SmallMessage_Form sm = new SmallMessage_Form("没有此编码的商品！");
                                    sm.ShowDialog();
                                    sm.Dispose();
                                    TB_FindCom.Text = "";
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A local match by code is added straight away, with no chooser.
                            AddList_SubCommodityCheck(findShop_ComInfo);
                            dataGridView1Show(globSelectedRowIndex);
                            TB_FindCom.Text = "";
                            TB_FindCom.Focus();
                        }
                    }
                    else if (PublicStringHelper.StringCheckChar(TB_FindCom.Text.Trim(), "5"))//如果为商品名
                    {
                        ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
                        List<Shop_ComInfo> findShop_ComInfoList = new List<Shop_ComInfo>();
                        // Same flow as the pinyin branch, but the list comes from
                        // ProductManager.GetProductInfoByCheckKey.
                        findShop_ComInfoList = ProductManager.GetProductInfoByCheckKey(TB_FindCom.Text.Trim(), "cast(shortCode as int)","");
                        if (findShop_ComInfoList != null)
                        {
                            FindProduct_Form findProductForm = new FindProduct_Form(findShop_ComInfoList, this);
                            findProductForm.ShowDialog();
                            findProductForm.Dispose();
                            dataGridView1Show(globSelectedRowIndex);
                            TB_FindCom.Text = "";
                            TB_FindCom.Focus();
                        }
                        else
                        {
                            SmallMessage_Form sm = new SmallMessage_Form("没有此名称的商品！");
                            sm.ShowDialog();
                            sm.Dispose();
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
        }
        private bool IsSharedByOtherRow(string comCode, int rowIndex)
        {
            for (int j = 0; j < this.List_SubCommodityCheckShow.Count; j++)
            {
                if (j == rowIndex)
                {
                    continue;
                }
                List<Shop_ComInfo> related = CommodityManager.getAllLocalRelatedComInfo(this.List_SubCommodityCheckShow[j].comCode);
                if (related != null && related.Any(c => c.ComCode == comCode))
                {
                    return true;
                }
            }
            return false;
        }
        private void BT_DeleteRow_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current row, the whole screen is reset rather than a single row removed.
                if (dataGridView1.CurrentRow == null)
                {
                    CommodityCheck_FormReSet();
                    return;
                }
                // The linked items are looked up again from the row's comCode, and each of their
                // entries not shared with another listed row leaves List_SubCommodityCheck, so none
                // of those is saved.
                List<Shop_ComInfo> listShop_ComInfo = CommodityManager.getAllLocalRelatedComInfo(this.List_SubCommodityCheckShow[dataGridView1.CurrentRow.Index].comCode);
                if (listShop_ComInfo != null && listShop_ComInfo.Count > 0)
                {
                    for (int i = 0; i < listShop_ComInfo.Count; i++)
                    {
                        SubCommodityCheck subCommodityCheck = (from a in this.List_SubCommodityCheck
                                                               where a.comCode.Equals(listShop_ComInfo[i].ComCode)
                                                               select a).FirstOrDefault<SubCommodityCheck>();
                        if (subCommodityCheck != null && !IsSharedByOtherRow(subCommodityCheck.comCode, dataGridView1.CurrentRow.Index))
                        {
                            this.List_SubCommodityCheck.Remove(subCommodityCheck);
                        }
                    }
                }
                // The grid row index is used as the list index, which matches because the grid is
                // bound to this list in order. -1 then selects the last remaining row. Any
                // exception in this handler is caught and ignored.
                this.List_SubCommodityCheckShow.RemoveAt(dataGridView1.CurrentRow.Index);
                globSelectedRowIndex = -1;
                dataGridView1Show(-1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_Commit_Click(object sender, EventArgs e)
        {
            // Nothing happens until at least one item has been added.
            if (this.List_SubCommodityCheck != null && this.List_SubCommodityCheck.Count > 0)
            {
                TobaccoCommodityCheckRemark_Form commodityCheckRemarkForm = new TobaccoCommodityCheckRemark_Form(this);
                commodityCheckRemarkForm.ShowDialog();
                commodityCheckRemarkForm.Dispose();
                // ifcommit is read only after the remark dialog has closed, so the outcome of that
                // dialog decides whether anything is saved.
                if (this.ifcommit)
                {
                    ClassLibrary.TableStructure.CommodityCheck commodityCheckInfo = new ClassLibrary.TableStructure.CommodityCheck();
                    commodityCheckInfo.accountId = GlobalVar.Instance.accountid;
                    commodityCheckInfo.createUserName = GlobalVar.Instance.userloginname;
                    commodityCheckInfo.mode = "0";//“0”正常，“1”报损，“2”清空
                    commodityCheckInfo.missNum = 0;
                    commodityCheckInfo.remark = commodityCheckRemark;
                    // addCommodityCheckInfo is given the header together with the per-item
                    // entries, and the stock update starts only when it returns true.
                    if (CommodityManager.addCommodityCheckInfo(commodityCheckInfo, this.List_SubCommodityCheck))
                    {
                        // The stock update receives the same per-item list that was just saved.
                        new UpdateCommodityStockThread(6, null, null, null, null, null, null, this.List_SubCommodityCheck, null).StartThreadUpdateCommodityStock();
                        SmallMessage_Form sm = new SmallMessage_Form("盘点成功！");
                        sm.ShowDialog();
                        sm.Dispose();
                        // After closing, the shared flags are set the same way as on a confirmed
                        // close.
                        this.Close();
                        CommonParameters.Instance.isOpenTobaccoCommodityCheckForm = false;
                        GlobalVar.Instance.mainSwiIntMode = true;
                    }
                    else
                    {
                        // On failure the form stays open with both lists intact, so the same count
                        // can be committed again.
                        SmallMessage_Form sm = new SmallMessage_Form("盘点失败，请重试！");
                        sm.ShowDialog();
                        sm.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// 更改盘点数，插入盘点字表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the edit is still open while its commit raises this event, so the
            // DataSource = null of the rebuild below would commit the typed text again, over the
            // value cleaned here, and raise this event again without end; the edit is closed first.
            dataGridView1.CancelEdit();
            DataGridViewCell currentCell = null;
            DataGridViewRow currentRow = null;
            try
            {
                currentCell = dataGridView1.CurrentCell;
                // Only edits where the current cell is in column 16 are handled. The rebind at the
                // end of this handler reselects cell 16 of the same row.
                if (currentCell != null && currentCell.ColumnIndex == 16)
                {
                    currentRow = dataGridView1.CurrentRow;
                    double test = 0;
                    try
                    {
                        // For example, typing 2.5 gives test = 2.5.
                        test = Convert.ToDouble(currentRow.Cells[16].Value);
                        // A negative count is replaced by 0. Because the return happens inside
                        // try, the finally block below still runs and writes 0 through to the
                        // items and the row.
                        if (test < 0)
                        {
                            currentRow.Cells[16].Value = 0;
                            test = 0;
                            return;
                        }
                    }
                    catch
                    {
                        // Text that cannot be converted to a number is handled the same way as a
                        // negative count.
                        currentRow.Cells[16].Value = 0;
                        test = 0;
                        return;
                    }
                    finally
                    {
                        // Runs on every path through the try above. It spreads the value in test
                        // over the linked items and then the display row.
                        List<Shop_ComInfo> listShop_ComInfo = CommodityManager.getAllLocalRelatedComInfo(this.List_SubCommodityCheckShow[currentCell.RowIndex].comCode);
                        if (listShop_ComInfo != null && listShop_ComInfo.Count > 0)
                        {
                            for (int i = 0; i < listShop_ComInfo.Count; i++)
                            {
                                SubCommodityCheck subCommodityCheck = (from a in this.List_SubCommodityCheck
                                                                       where a.comCode.Equals(listShop_ComInfo[i].ComCode)
                                                                       select a).FirstOrDefault<SubCommodityCheck>();
                                if (subCommodityCheck != null)
                                {
                                    int indexTemp = this.List_SubCommodityCheck.IndexOf(subCommodityCheck);
                                    // The main item gets the whole-number part. The (int) cast
                                    // truncates toward zero, so 2.5 becomes 2, and with 3 on
                                    // record the difference is -1.
                                    if (i == 0)
                                    {
                                        this.List_SubCommodityCheck[indexTemp].newStockNum = (int)test;
                                        this.List_SubCommodityCheck[indexTemp].differentStockNum = Math.Round(((double)this.List_SubCommodityCheck[indexTemp].newStockNum - this.List_SubCommodityCheck[indexTemp].oldStockNum), 2);
                                        this.List_SubCommodityCheck[indexTemp].differentCostTotal = Math.Round(this.List_SubCommodityCheck[indexTemp].differentStockNum * this.List_SubCommodityCheck[indexTemp].comCost, 2);
                                    }
                                    else
                                    {
                                        //先查找是否有存在的拆零计量关系
                                        AssembleSplitRule assembleSplitRule = CommodityManager.getLocalRelatedAssembleSplitRule(subCommodityCheck.comCode, "small");
                                        // Only linked items with a "small" split rule are updated;
                                        // the others keep their earlier count. If
                                        // getDoubleDecimalPart returns 0.5 for 2.5 and the rule
                                        // number is 10, that item's count becomes 0.5 × 10 = 5.
                                        if (assembleSplitRule != null)
                                        {
                                            this.List_SubCommodityCheck[indexTemp].newStockNum = Math.Round(PublicStringHelper.getDoubleDecimalPart(test, 4) * assembleSplitRule.number, 2);
                                            this.List_SubCommodityCheck[indexTemp].differentStockNum = Math.Round(((double)this.List_SubCommodityCheck[indexTemp].newStockNum - this.List_SubCommodityCheck[indexTemp].oldStockNum), 2);
                                            this.List_SubCommodityCheck[indexTemp].differentCostTotal = Math.Round(this.List_SubCommodityCheck[indexTemp].differentStockNum * this.List_SubCommodityCheck[indexTemp].comCost, 2);
                                        }
                                    }
                                }
                            }
                        }
                        // The display row keeps the full typed value. With 3.5 on record and a
                        // cost of 200, typing 2.5 gives a difference of -1 (rounded to four
                        // places) and a cost of -200.
                        this.List_SubCommodityCheckShow[currentCell.RowIndex].newComprehensiveStockNum = test;
                        this.List_SubCommodityCheckShow[currentCell.RowIndex].differentStockNum = Math.Round(((double)this.List_SubCommodityCheckShow[currentCell.RowIndex].newComprehensiveStockNum - this.List_SubCommodityCheckShow[currentCell.RowIndex].oldComprehensiveStockNum), 4);
                        this.List_SubCommodityCheckShow[currentCell.RowIndex].differentCostTotal = Math.Round(this.List_SubCommodityCheckShow[currentCell.RowIndex].differentStockNum * this.List_SubCommodityCheckShow[currentCell.RowIndex].comCost, 2);
                        // The grid is rebound with the same row selected, so the new figures show
                        // and editing carries on in that row.
                        dataGridView1Show(currentCell.RowIndex);
                    }
                }
            }
            catch
            {

            }
            finally
            {
                if (currentCell != null)
                {
                    currentCell.Dispose();
                }
                if (currentRow != null)
                {
                    currentRow.Dispose();
                }
            }
        }

        /// <summary>
        /// Handling this event stops the grid from showing its default error dialog when a typed
        /// value cannot be converted.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
            return;
        }
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // The count column's colour is applied again on every paint, because each rebind in
            // dataGridView1Show creates fresh rows that lack it.
            if (dataGridView1.RowCount > 0)
            {
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells["newComprehensiveStockNum"].Style.BackColor = ColorTranslator.FromHtml("#8FD4EB");
                }
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Does nothing until rows exist and one is current.
            if (this.List_SubCommodityCheckShow.Count > 0 && dataGridView1.CurrentRow != null)
            {
                if (e.KeyCode == Keys.Up)
                {
                    e.Handled = true;
                    for (int i = 0; i < this.List_SubCommodityCheckShow.Count; i++)
                    {
                        // The current row is found by comparing cell 3 with each comCode, which
                        // works because AddList_SubCommodityCheck never lets two rows share a
                        // comCode. On the first row nothing matches with i >= 1, so the code below
                        // keeps the same row.
                        if (dataGridView1.CurrentRow.Cells[3].Value.ToString() == this.List_SubCommodityCheckShow[i].comCode && i >= 1)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i - 1].Cells[16];
                            dataGridView1.CurrentRow.Selected = true;
                            dataGridView1.BeginEdit(true);
                            return;
                        }
                    }
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells[16];
                    dataGridView1.BeginEdit(true);
                    return;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    e.Handled = true;
                    for (int i = 0; i < this.List_SubCommodityCheckShow.Count; i++)
                    {
                        // On the last row no next row exists, so the selection stays put and
                        // editing reopens in cell 16.
                        if (dataGridView1.CurrentRow.Cells[3].Value.ToString() == this.List_SubCommodityCheckShow[i].comCode && (i + 1) < this.List_SubCommodityCheckShow.Count)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i + 1].Cells[16];
                            dataGridView1.CurrentRow.Selected = true;
                            dataGridView1.BeginEdit(true);
                            return;
                        }
                    }
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells[16];
                    dataGridView1.BeginEdit(true);
                    return;
                }
                // Any other key puts editing back on cell 16 of the current row.
                dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells[16];
                dataGridView1.BeginEdit(true);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking the count cell opens it for editing at once.
            if (this.List_SubCommodityCheckShow.Count > 0 && dataGridView1.CurrentRow != null && dataGridView1.CurrentCell.ColumnIndex == 16)
            {
                dataGridView1.BeginEdit(true);
            }
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving onto the count cell by any means also opens it for editing at once.
            if (this.List_SubCommodityCheckShow.Count > 0 && dataGridView1.CurrentRow != null && dataGridView1.CurrentCell.ColumnIndex == 16)
            {
                dataGridView1.BeginEdit(true);
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FF_BT_Close_Click(object sender, EventArgs e)
        {
            // The dialog is given this form, and isconfirm is checked after it closes. The flag is
            // reset before closing, so a later check starts from false.
            SmallMessage_Form sm = new SmallMessage_Form("您确认要退出烟草盘点吗？", "1", this, "middle");
            sm.ShowDialog();
            sm.Dispose();
            if (this.isconfirm)
            {
                this.isconfirm = false;
                this.Close();
                CommonParameters.Instance.isOpenTobaccoCommodityCheckForm = false;
                GlobalVar.Instance.mainSwiIntMode = true;
            }
        }

        private void TobaccoCommodityCheck_Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Letter keys pressed while the search box lacks focus are appended to it and
                // focus moves there, so a name or pinyin search can start from anywhere on the
                // screen.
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
                    if (!TB_FindCom.Focused)
                    {
                        e.Handled = true;
                        TB_FindCom.Text += HotKeyHelper.GetStringKeyValue(e);
                        TB_FindCom.Focus();
                        TB_FindCom.SelectionStart = TB_FindCom.Text.Length; //指针从文本尾开始
                        TB_FindCom.ScrollToCaret();//定位最后
                    }
                    break;
                case Keys.Up:
                case Keys.Down:
                    // Up and Down pressed outside the grid move focus into it and are passed to
                    // dataGridView1_KeyDown, which moves the selection.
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
            return;
        }
    }
}
