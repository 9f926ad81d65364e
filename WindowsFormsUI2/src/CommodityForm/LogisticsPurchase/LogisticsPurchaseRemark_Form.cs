/*
 * 进货单提交前的备注框：确定把备注写进 LogisticsPurchase_Form.logisticsPurchaseRemark 并置 ifcommit，LogisticsPurchase_Form 随后提交；
 * 取消或关闭则 ifcommit 保持 false，不提交。
 */
using System;

namespace WindowsFormsUI2.CommodityForm.LogisticsPurchase
{
    public partial class LogisticsPurchaseRemark_Form : FFormStyle.fForm
    {
        private LogisticsPurchase_Form fm;

        public LogisticsPurchaseRemark_Form(LogisticsPurchase_Form form)
        {
            InitializeComponent();
            fm = form;
            //上次提交失败时 ifcommit 可能仍为 true，只有按确定才提交
            fm.ifcommit = false;
            // The last confirmed remark is shown again, so reopening after a failed submit keeps
            // the text.
            TB_Remark.Text = fm.logisticsPurchaseRemark;
        }

        //确定提交
        private void BT_Confirm_Click(object sender, EventArgs e)
        {
            // The trimmed remark overwrites the stored one, even when it is empty.
            fm.logisticsPurchaseRemark = TB_Remark.Text.Trim();
            // Only this button sets ifcommit. Closing by Cancel, Escape or the title bar leaves
            // the false set in the constructor.
            fm.ifcommit = true;
            this.Close();
        }

        //取消
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
