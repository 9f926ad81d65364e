/*
 * 商品盘点（菜单 commodityCheck）：与卷烟盘点（TobaccoCommodityCheck_Form）同一做法，但逐个商品盘点，
 * 不按拆分规则合并。搜索到的商品经 AddList_SubCommodityCheck 成为一行（盘后库存先为 0），在“盘后库存”
 * 列录入实盘数，差异与盈亏随之重算；提交时带上备注整单交给 CommodityManager.addCommodityCheckInfo，
 * 成功后启动库存刷新线程（类型 6）并关闭。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClientBusinessBLL.Other;
using WindowsFormsUI2.MainForm;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.CommodityForm.CommodityCheck
{
    public partial class CommodityCheck_Form : FFormStyle.fForm
    {
        /// <summary>
        /// 盘点明细，网格的数据源
        /// </summary>
        private List<SubCommodityCheck> List_SubCommodityCheck = new List<SubCommodityCheck>();

        public CommodityCheck_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加一个商品到盘点单；已在单中的不重复加
        /// </summary>
        public void AddList_SubCommodityCheck(Shop_ComInfo commodityinfo)
        {
            // Duplicates are matched by comCode only. Scanning the same product twice adds
            // nothing, yet the caller still rebuilds the grid and moves to the last row, not to
            // the existing one.
            if (List_SubCommodityCheck.Any(a => a.comCode == commodityinfo.ComCode))
            {
                return;
            }
            SubCommodityCheck subCommodityCheck = new SubCommodityCheck();
            subCommodityCheck.accountId = GlobalVar.Instance.accountid;
            subCommodityCheck.comCode = commodityinfo.ComCode;
            subCommodityCheck.comName = commodityinfo.ComName;
            subCommodityCheck.comCost = commodityinfo.ComCost;
            // Stock is rounded to two decimals, and every derived value below is rounded again so
            // the difference and loss columns match what the grid shows.
            subCommodityCheck.oldStockNum = Math.Round(commodityinfo.ComNumber, 2);
            // The counted stock starts at 0, so a fresh row shows the whole stock as a loss. For
            // example, old 12.5 at cost 3.2 gives difference -12.5 and loss -40 until a count is
            // entered.
            subCommodityCheck.newStockNum = 0;
            subCommodityCheck.differentStockNum = Math.Round(subCommodityCheck.newStockNum - subCommodityCheck.oldStockNum, 2);
            subCommodityCheck.differentCostTotal = Math.Round(subCommodityCheck.differentStockNum * subCommodityCheck.comCost, 2);
            subCommodityCheck.createTime = DateTime.Now;
            // updateTime starts equal to createTime and is moved forward by each edit in
            // dataGridView1_CellValueChanged.
            subCommodityCheck.updateTime = subCommodityCheck.createTime;
            subCommodityCheck.lastEditBy = GlobalVar.Instance.userloginname;
            // The comprehensive fields just mirror this single item's stock, with "-" as their
            // text, and are hidden in the grid.
            subCommodityCheck.oldComprehensiveStockNum = subCommodityCheck.oldStockNum;
            subCommodityCheck.strOldComprehensiveStockNum = "-";
            List_SubCommodityCheck.Add(subCommodityCheck);
        }

        //刷新网格，选中最后一行的盘后库存
        private void dataGridView1Show()
        {
            // Clearing DataSource first forces the grid to rebind, because a plain List raises no
            // change notifications and added or removed rows would otherwise not appear. With an
            // empty list the grid stays unbound and empty.
            dataGridView1.DataSource = null;
            if (List_SubCommodityCheck.Count > 0)
            {
                dataGridView1.DataSource = List_SubCommodityCheck;
                dataGridView1.Columns["comCode"].HeaderText = "商品编码";
                dataGridView1.Columns["comName"].HeaderText = "商品名称";
                dataGridView1.Columns["comCost"].HeaderText = "商品成本";
                dataGridView1.Columns["oldStockNum"].HeaderText = "盘前库存";
                dataGridView1.Columns["newStockNum"].HeaderText = "盘后库存";
                dataGridView1.Columns["differentStockNum"].HeaderText = "差异库存";
                dataGridView1.Columns["differentCostTotal"].HeaderText = "盈亏金额";
                foreach (string name in new[] { "accountId", "createTime", "updateTime", "lastEditBy", "oldComprehensiveStockNum", "strOldComprehensiveStockNum" })
                {
                    dataGridView1.Columns[name].Visible = false;
                }
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    // Only newStockNum stays editable; all other columns, including the derived
                    // difference and loss, are read-only.
                    column.ReadOnly = column.Name != "newStockNum";
                }
                dataGridView1.Columns["newStockNum"].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#8FD4EB");
                // The last row is picked because AddList_SubCommodityCheck appends. After a delete
                // it is simply the final remaining row.
                dataGridView1.CurrentCell = dataGridView1.Rows[List_SubCommodityCheck.Count - 1].Cells["newStockNum"];
            }
        }

        //录入盘后库存：负数或非数字按 0 计，重算差异与盈亏
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row events (RowIndex -1) and edits in any other column are ignored.
            if (e.RowIndex < 0 || dataGridView1.Columns[e.ColumnIndex].Name != "newStockNum")
            {
                return;
            }
            double newStockNum;
            object value = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // A null cell or a negative count is stored as 0. Text the grid cannot convert to a
            // number never reaches this handler and raises dataGridView1_DataError instead.
            if (value == null || !double.TryParse(value.ToString(), out newStockNum) || newStockNum < 0)
            {
                newStockNum = 0;
            }
            // The row index is used directly as the list index, which holds because the grid is
            // bound straight to the list in its own order.
            SubCommodityCheck subCommodityCheck = List_SubCommodityCheck[e.RowIndex];
            subCommodityCheck.newStockNum = Math.Round(newStockNum, 2);
            subCommodityCheck.differentStockNum = Math.Round(subCommodityCheck.newStockNum - subCommodityCheck.oldStockNum, 2);
            // For example, old 12.5, cost 3.2 and an entered 10 give difference -2.5 and loss -8.
            subCommodityCheck.differentCostTotal = Math.Round(subCommodityCheck.differentStockNum * subCommodityCheck.comCost, 2);
            subCommodityCheck.updateTime = DateTime.Now;
            // The row is redrawn so a replaced value (e.g. -5 shown back as 0) and the
            // recalculated columns appear at once.
            dataGridView1.InvalidateRow(e.RowIndex);
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
        }

        //输入编码、简码或名称，回车查询
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || TB_FindCom.Text.Trim() == "")
            {
                return;
            }
            // The box is cleared before the lookup, so the next scan starts empty whatever the
            // result.
            string key = TB_FindCom.Text.Trim();
            TB_FindCom.Text = "";
            Shop_ComInfo commodityinfo = new ClientBLLBaseOp().GetProductInfoByID(key, GlobalVar.Instance.accountid);
            // An exact match counts only if it has a name. Otherwise the key goes to the looser
            // check-key search, which can return several products.
            List<Shop_ComInfo> listcom = (commodityinfo != null && commodityinfo.ComName != null) ? new List<Shop_ComInfo> { commodityinfo } : ProductManager.GetProductInfoByCheckKey(key);
            if (listcom == null || listcom.Count == 0)
            {
                SmallMessage_Form sm = new SmallMessage_Form("没有此商品！");
                sm.ShowDialog();
                sm.Dispose();
            }
            else if (listcom.Count > 1)
            {
                // The picker receives the candidates and this form. The grid is rebuilt after it
                // closes, so anything added through it shows then.
                FindProduct_Form findProductForm = new FindProduct_Form(listcom, this);
                findProductForm.ShowDialog();
                findProductForm.Dispose();
            }
            else
            {
                AddList_SubCommodityCheck(listcom[0]);
            }
            // The grid is rebuilt on every outcome, including no match.
            dataGridView1Show();
            if (List_SubCommodityCheck.Count > 0)
            {
                dataGridView1.Focus();
                // BeginEdit(true) selects the counted-stock text of the current row, so the count
                // can be typed over directly.
                dataGridView1.BeginEdit(true);
            }
        }

        //删除行
        private void BT_DeleteRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                // As in the edit handler, the current row index is the list index. The grid is
                // then rebound to drop the row.
                List_SubCommodityCheck.RemoveAt(dataGridView1.CurrentRow.Index);
                dataGridView1Show();
            }
        }

        //提交盘点
        private void BT_Commit_Click(object sender, EventArgs e)
        {
            // An empty sheet is not submitted, and no message is shown.
            if (List_SubCommodityCheck.Count == 0)
            {
                return;
            }
            // Ending the edit commits a count still being typed, so its recalculation runs before
            // the list is submitted; without this, that last count would be lost.
            dataGridView1.EndEdit();
            ClassLibrary.TableStructure.CommodityCheck commodityCheckInfo = new ClassLibrary.TableStructure.CommodityCheck();
            commodityCheckInfo.accountId = GlobalVar.Instance.accountid;
            commodityCheckInfo.createUserName = GlobalVar.Instance.userloginname;
            commodityCheckInfo.mode = "0";//“0”正常，“1”报损，“2”清空
            commodityCheckInfo.missNum = 0;
            commodityCheckInfo.remark = TB_Remark.Text.Trim();
            // The header and the same detail list are sent together. On success, the stock refresh
            // thread is handed that same list instance while the form closes.
            if (CommodityManager.addCommodityCheckInfo(commodityCheckInfo, List_SubCommodityCheck))
            {
                //更新商品库存
                new UpdateCommodityStockThread(6, null, null, null, null, null, null, List_SubCommodityCheck, null).StartThreadUpdateCommodityStock();
                SmallMessage_Form sm = new SmallMessage_Form("盘点成功！");
                sm.ShowDialog();
                sm.Dispose();
                this.Close();
            }
            else
            {
                // On failure nothing is cleared, so committing again resubmits the same rows and
                // remark.
                SmallMessage_Form sm = new SmallMessage_Form("盘点失败，请重试！");
                sm.ShowDialog();
                sm.Dispose();
            }
        }
    }
}
