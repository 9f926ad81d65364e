/*
 * 修改一行卷烟商品（TobaccoProductShow）：大包（条）与小包的库存和售价，经
 * CommodityManager.updateTobaccoProductShowInfo 提交云端并改本地库。没有小包的行不能改小包；
 * 全局参数 "1" 为 "0" 时库存只读（与 UpdateProduct_Form 相同）。
 */
using System;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.ProductForm
{
    public partial class UpdateTobaccoProduct_Form : FFormStyle.fForm
    {
        /// <summary>
        /// The save handler overwrites this object's stock and price fields before submitting.
        /// After a failed save it therefore holds the entered values rather than the originals.
        /// </summary>
        private TobaccoProductShow tobaccoProductShow;

        public UpdateTobaccoProduct_Form(TobaccoProductShow tobaccoProduct)
        {
            InitializeComponent();
            tobaccoProductShow = tobaccoProduct;
            LB_ComName.Text = tobaccoProduct.comName + "（简码 " + tobaccoProduct.shortCode + "）";
            LB_BigComCode.Text = tobaccoProduct.bigComCode;
            LB_SmallComCode.Text = tobaccoProduct.smallComCode;
            // Values are shown with two decimals; for example, 12.5 displays as "12.50".
            TB_BigStockNum.Text = tobaccoProduct.bigStockNum.ToString("f2");
            TB_BigPrice.Text = tobaccoProduct.bigPrice.ToString("f2");
            TB_SmallStockNum.Text = tobaccoProduct.smallStockNum.ToString("f2");
            TB_SmallPrice.Text = tobaccoProduct.smallPrice.ToString("f2");
            // A null or empty small code disables the small-pack boxes. Their shown values are
            // still validated and sent on save.
            bool hasSmall = !string.IsNullOrEmpty(tobaccoProduct.smallComCode);
            TB_SmallStockNum.Enabled = hasSmall;
            TB_SmallPrice.Enabled = hasSmall;
            // Global parameter "1" is read for the current account. Only the value "0" makes both
            // stock boxes read-only; a missing parameter leaves them editable.
            SysGlobalParameter sysParameter = new SysGlobalParameter();
            sysParameter.ParID = "1";
            sysParameter.AccountID = GlobalVar.Instance.accountid;
            sysParameter = new ClientBLLBaseOp().GetSysGlobalParameterByID(sysParameter);
            if (sysParameter != null && sysParameter.ParValue == "0")
            {
                TB_BigStockNum.ReadOnly = true;
                TB_SmallStockNum.ReadOnly = true;
            }
        }

        //保存修改
        private void BT_UpdateCom_Click(object sender, EventArgs e)
        {
            // All four boxes are checked, disabled ones included. The first box that fails gets
            // focus and the save stops before any field of tobaccoProductShow is changed.
            foreach (TextBox textBox in new[] { TB_BigStockNum, TB_BigPrice, TB_SmallStockNum, TB_SmallPrice })
            {
                if (!PublicStringHelper.StringCheckChar(textBox.Text.Trim(), "13"))
                {
                    SmallMessage_Form sFm = new SmallMessage_Form("输入的数字不正确，请重新输入！");
                    sFm.ShowDialog();
                    sFm.Dispose();
                    textBox.Focus();
                    return;
                }
            }
            // Each value is parsed and rounded to two decimals; for example, "3.456" is stored as
            // 3.46.
            tobaccoProductShow.bigStockNum = Math.Round(Convert.ToDouble(TB_BigStockNum.Text.Trim()), 2);
            tobaccoProductShow.bigPrice = Math.Round(Convert.ToDouble(TB_BigPrice.Text.Trim()), 2);
            tobaccoProductShow.smallStockNum = Math.Round(Convert.ToDouble(TB_SmallStockNum.Text.Trim()), 2);
            tobaccoProductShow.smallPrice = Math.Round(Convert.ToDouble(TB_SmallPrice.Text.Trim()), 2);
            string message;
            // On success the form closes. On failure it stays open with the reason shown in a
            // timed message, so the user can correct the values and save again.
            if (CommodityManager.updateTobaccoProductShowInfo(tobaccoProductShow, out message))
            {
                this.Close();
            }
            else
            {
                SmallTimerMessage_Form sFm = new SmallTimerMessage_Form("修改失败，失败原因：" + message, 5000);
                sFm.ShowDialog();
                sFm.Dispose();
            }
        }

        /// <summary>
        /// Also bound as the form's CancelButton, so Esc closes without saving.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
