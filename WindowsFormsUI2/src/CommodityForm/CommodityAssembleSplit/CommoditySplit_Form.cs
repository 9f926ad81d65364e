/*
 * 商品拆分：按组装拆分规则把大包（条）拆成小包。搜索到的大包商品经 AddList_CommoditySplitShow 成为一行
 * （一行拆一个大包，规则的 number 给出小包数；没有拆分规则的商品不收），提交时整单交给
 * CommodityManager.addCommoditySplitInfo，成功后与其它单据一样启动库存刷新线程（类型 4）并关闭。
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClientBusinessBLL;
using ClientBusinessBLL.Other;
using WindowsFormsUI2.MainForm;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.CommodityForm.CommodityAssembleSplit
{
    public partial class CommoditySplit_Form : FFormStyle.fForm
    {
        /// <summary>
        /// 拆分明细，网格的数据源
        /// </summary>
        private List<SubCommoditySplitShow> List_SubCommoditySplitShow = new List<SubCommoditySplitShow>();

        public CommoditySplit_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按商品的拆分规则加一行；商品不是某条规则的大包时返回 false
        /// </summary>
        public bool AddList_CommoditySplitShow(Shop_ComInfo commodityinfo)
        {
            // Looks up the split rule that has this commodity as the big pack, then resolves the
            // related commodity from that rule.
            AssembleSplitRule assembleSplitRule = CommodityManager.getLocalRelatedAssembleSplitRule(commodityinfo.ComCode, "big");
            Shop_ComInfo smallComInfo = CommodityManager.getLocalRelatedComInfo(assembleSplitRule, "big");
            // Only a missing related commodity rejects the row, and the caller then shows the
            // no-rule message.
            if (smallComInfo == null)
            {
                return false;
            }
            // No duplicate check is made, so entering the same big pack twice adds two rows.
            SubCommoditySplitShow subCommoditySplitShow = new SubCommoditySplitShow();
            subCommoditySplitShow.bigComCode = commodityinfo.ComCode;
            subCommoditySplitShow.bigComName = commodityinfo.ComName;
            subCommoditySplitShow.smallComCode = smallComInfo.ComCode;
            subCommoditySplitShow.smallComName = smallComInfo.ComName;
            List_SubCommoditySplitShow.Add(subCommoditySplitShow);
            return true;
        }

        //刷新网格
        private void dataGridView1Show()
        {
            // Clearing the binding first forces the grid to rebind. Reassigning the same list
            // instance would not show rows added or removed since the last bind.
            dataGridView1.DataSource = null;
            if (List_SubCommoditySplitShow.Count > 0)
            {
                dataGridView1.DataSource = List_SubCommoditySplitShow;
                // Columns are generated from the SubCommoditySplitShow properties on each rebind,
                // so headers and order are set again every time.
                dataGridView1.Columns["bigComCode"].HeaderText = "大包编码";
                dataGridView1.Columns["bigComName"].HeaderText = "大包名称";
                dataGridView1.Columns["smallComCode"].HeaderText = "小包编码";
                dataGridView1.Columns["smallComName"].HeaderText = "小包名称";
                dataGridView1.Columns["bigComCode"].DisplayIndex = 0;
                dataGridView1.Columns["bigComName"].DisplayIndex = 1;
                dataGridView1.Columns["smallComCode"].DisplayIndex = 2;
                dataGridView1.Columns["smallComName"].DisplayIndex = 3;
                // Selects the last row, the one just added. With three rows that is row index 2,
                // and after a delete it also lands on the last row.
                dataGridView1.CurrentCell = dataGridView1.Rows[List_SubCommoditySplitShow.Count - 1].Cells["bigComName"];
            }
            // Runs on an empty list too, so the count falls back to 0 after the last row is
            // deleted.
            LB_Count.Text = "共拆分 " + List_SubCommoditySplitShow.Count + " 个大包";
        }

        //输入编码、简码或名称，回车查询
        private void TB_FindCom_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with non-blank text starts a search.
            if (e.KeyCode != Keys.Enter || TB_FindCom.Text.Trim() == "")
            {
                return;
            }
            string key = TB_FindCom.Text.Trim();
            // The box is cleared before the lookup, so it is empty for the next entry whatever the
            // result.
            TB_FindCom.Text = "";
            Shop_ComInfo commodityinfo = new ClientBLLBaseOp().GetProductInfoByID(key, GlobalVar.Instance.accountid);
            // The exact lookup by id is accepted only if it returns a commodity with a name.
            // Otherwise the key goes to GetProductInfoByCheckKey, which can return several
            // matches.
            List<Shop_ComInfo> listcom = (commodityinfo != null && commodityinfo.ComName != null) ? new List<Shop_ComInfo> { commodityinfo } : ProductManager.GetProductInfoByCheckKey(key);
            if (listcom == null || listcom.Count == 0)
            {
                SmallMessage_Form sm = new SmallMessage_Form("没有此商品！");
                sm.ShowDialog();
                sm.Dispose();
            }
            else if (listcom.Count > 1)
            {
                // Several matches open a picker that is given this form, and the grid is refreshed
                // once it closes.
                FindProduct_Form findProductForm = new FindProduct_Form(listcom, this);
                findProductForm.ShowDialog();
                findProductForm.Dispose();
            }
            else if (!AddList_CommoditySplitShow(listcom[0]))
            {
                SmallMessage_Form sm = new SmallMessage_Form("该商品不存在拆分规则，不能进行拆分！");
                sm.ShowDialog();
                sm.Dispose();
            }
            // Reached on every Enter path, including not found, so the grid and count match the
            // list.
            dataGridView1Show();
            TB_FindCom.Focus();
        }

        //删除行
        private void BT_DeleteRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                // The grid is bound straight to the list, so the current row index is the list
                // index.
                List_SubCommoditySplitShow.RemoveAt(dataGridView1.CurrentRow.Index);
                dataGridView1Show();
            }
        }

        //提交拆分
        private void BT_Commit_Click(object sender, EventArgs e)
        {
            if (List_SubCommoditySplitShow.Count == 0)
            {
                return;
            }
            // The whole list is submitted as one split. On failure the rows stay, so the user can
            // commit again.
            if (CommodityManager.addCommoditySplitInfo(List_SubCommoditySplitShow))
            {
                //更新商品库存
                new UpdateCommodityStockThread(4, null, null, null, null, List_SubCommoditySplitShow, null, null, null).StartThreadUpdateCommodityStock();
                SmallMessage_Form sm = new SmallMessage_Form("拆分成功！");
                sm.ShowDialog();
                sm.Dispose();
                this.Close();
            }
            else
            {
                SmallMessage_Form sm = new SmallMessage_Form("拆分失败，请重试！");
                sm.ShowDialog();
                sm.Dispose();
            }
        }
    }
}
