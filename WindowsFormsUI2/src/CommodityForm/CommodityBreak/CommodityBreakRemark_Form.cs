/*
 * 报损单提交前的备注框：确定把备注写进 CommodityBreak_Form.commodityBreakRemark 并置 ifcommit，CommodityBreak_Form 随后提交；
 * 取消或关闭则 ifcommit 保持 false，不提交。
 */
using System;

namespace WindowsFormsUI2.CommodityForm.CommodityBreak
{
    public partial class CommodityBreakRemark_Form : FFormStyle.fForm
    {
        /// <summary>
        /// The break form whose remark and ifcommit fields this dialog reads and sets.
        /// </summary>
        private CommodityBreak_Form fm;

        public CommodityBreakRemark_Form(CommodityBreak_Form form)
        {
            InitializeComponent();
            fm = form;
            //上次提交失败时 ifcommit 可能仍为 true，只有按确定才提交
            fm.ifcommit = false;
            // Prefills the last remark, so reopening after a failed submit keeps the text.
            TB_Remark.Text = fm.commodityBreakRemark;
        }

        //确定提交
        private void BT_Confirm_Click(object sender, EventArgs e)
        {
            fm.commodityBreakRemark = TB_Remark.Text.Trim();
            fm.ifcommit = true;
            this.Close();
        }

        //取消
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Leaves ifcommit false and the stored remark unchanged, so nothing is submitted.
            this.Close();
        }
    }
}
