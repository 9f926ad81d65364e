/*
 * Collects a new product's code, name, phonetic code, price, cost and stock in a modal dialog,
 * validates them, and saves them through ClientBLLBaseOp together with the account, shop and user
 * it was opened for. The constructor puts that context into hidden labels, and the save handler
 * reads it back from them. The add button and the Enter key both run the same path: InputCheck
 * stops at the first bad field, then the entry is built and saved. The Load handler centres the
 * form and applies the theme from GlobalVar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClientBusinessBLL;
using ClassLibrary.TableStructure;
using ClassLibrary.Entities;
using WindowsFormsUI2.MessageForm;
using FFormStyle;
using ClassLibrary.Utilities;

namespace WindowsFormsUI2.MainForm
{
    public partial class QuickAddProduct_Form : fForm
    {
        public QuickAddProduct_Form(String accountid, String userloginname, String shopid, String comcode)
        {
            // InitializeComponent must run first, because the labels and text boxes written below
            // are created there.
            InitializeComponent();
            // The hidden labels hold the caller's context for BT_AddCom_Click, which copies them
            // into the saved product.
            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;
            LB_ShopID.Text = shopid;
            // The code box starts with whatever code the caller passed in, and the user can still
            // edit it.
            TB_ComCode.Text = comcode;
        }

        private void BT_AddCom_Click(object sender, EventArgs e)
        {
            // Nothing is built or saved unless every field passes, so the conversions below only
            // see text that InputCheck accepted.
            if (InputCheck())
            {
                ClientBLLBaseOp clientbllbaseop = new ClientBLLBaseOp();
                Shop_ComInfo shop_cominfo = new Shop_ComInfo();
                shop_cominfo.ComCode = TB_ComCode.Text.Trim();
                shop_cominfo.AccountID = LB_AccountID.Text;
                shop_cominfo.ComName = TB_ComName.Text.Trim();
                shop_cominfo.PinYinCode = TB_PinYinCode.Text.Trim();
                // Rounds to two decimals by formatting with "f2" and parsing back, so "3.456" is
                // stored as 3.46. Both steps use the current culture, so the round trip stays
                // consistent.
                shop_cominfo.ComCost = Convert.ToDouble(Convert.ToDouble(TB_ComCost.Text.Trim()).ToString("f2"));
                shop_cominfo.ComPrice = Convert.ToDouble(Convert.ToDouble(TB_ComPrice.Text.Trim()).ToString("f2"));
                // The quick form has no inputs for these fields, so they get fixed defaults here.
                shop_cominfo.ComMemPrice = 0;
                shop_cominfo.ComType = "0";
                // "f0" rounds stock to a whole number, so "7.6" becomes 8.
                shop_cominfo.ComNumber = Convert.ToDouble(Convert.ToDouble(TB_ComNumber.Text.Trim()).ToString("f0"));
                shop_cominfo.ComQuality = "";
                shop_cominfo.ComDesc = "";
                shop_cominfo.ComPicAddr = "";
                shop_cominfo.LastEditBy = LB_UserLoginName.Text;
                shop_cominfo.IsRule = "0";
                shop_cominfo.ComSize = "";
                shop_cominfo.ComUnit = "";
                shop_cominfo.ComArea = "";
                // The edit time is stored as a 14-digit local timestamp string, not as a DateTime.
                shop_cominfo.LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                shop_cominfo.ShopID = LB_ShopID.Text;
                // The dialog closes only on success. On failure the entered values stay in place
                // so the user can retry.
                if (clientbllbaseop.NewAddProduct(shop_cominfo, LB_AccountID.Text, LB_ShopID.Text, LB_UserLoginName.Text, "3"))
                {
                    Close();
                }
                else
                {
                    SmallMessage_Form msgform = new SmallMessage_Form("新增商品失败，请重试！");
                    msgform.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so each message
                    // form is disposed explicitly.
                    msgform.Dispose();
                }
            }
        }

        /// <summary>
        /// Checks the fields top to bottom and stops at the first failure. It shows that field's
        /// message, focuses the field, and returns false, so later fields are not checked. Every
        /// value is trimmed first, just as it is when saved.
        /// </summary>
        private bool InputCheck()
        {
            if (!PublicStringHelper.StringCheckChar(TB_ComCode.Text.Trim(), "3"))
            {
                SmallMessage_Form smallmessage_form = new SmallMessage_Form("商品编码不正确，只允许输入字母和数字，请重新输入！");
                smallmessage_form.ShowDialog();
                smallmessage_form.Dispose();
                TB_ComCode.Focus();
                return false;
            }
            // Only a code of exactly 18 characters is rejected; 17 or 19 pass. The designer caps
            // the box at 32 characters.
            if (TB_ComCode.Text.Trim().Length == 18)
            {
                SmallMessage_Form smallmessage_form = new SmallMessage_Form("商品编码不允许为18位，请重新输入！");
                smallmessage_form.ShowDialog();
                smallmessage_form.Dispose();
                TB_ComCode.Focus();
                return false;
            }
            // The name, price, cost and stock each use a different check-mode string. The price
            // and cost share one mode.
            if (!PublicStringHelper.StringCheckChar(TB_ComName.Text.Trim(), "5"))
            {
                SmallMessage_Form smallmessage_form = new SmallMessage_Form("商品名称不正确，请重新输入！");
                smallmessage_form.ShowDialog();
                smallmessage_form.Dispose();
                TB_ComName.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TB_PinYinCode.Text.Trim(), "0"))
            {
                SmallMessage_Form smallmessage_form = new SmallMessage_Form("拼音码不正确，只允许输入字母，请重新输入！");
                smallmessage_form.ShowDialog();
                smallmessage_form.Dispose();
                TB_PinYinCode.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TB_ComPrice.Text.Trim(), "13"))
            {
                SmallMessage_Form smallmessage_form = new SmallMessage_Form("商品价格不正确，请重新输入！");
                smallmessage_form.ShowDialog();
                smallmessage_form.Dispose();
                TB_ComPrice.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TB_ComCost.Text.Trim(), "13"))
            {
                SmallMessage_Form smallmessage_form = new SmallMessage_Form("商品成本不正确，请重新输入！");
                smallmessage_form.ShowDialog();
                smallmessage_form.Dispose();
                TB_ComCost.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TB_ComNumber.Text.Trim(), "14"))
            {
                SmallMessage_Form smallmessage_form = new SmallMessage_Form("库存数量不正确，请重新输入！");
                smallmessage_form.ShowDialog();
                smallmessage_form.Dispose();
                TB_ComNumber.Focus();
                return false;
            }
            return true;
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Centres the dialog on the primary screen, whichever monitor the owner is on. For
        /// example, a 1080-pixel-high screen and a 480-pixel-high form give Top = 540 - 240 = 300.
        /// </summary>
        private void QuickAddProduct_Form_Load(object sender, EventArgs e)
        {
            Top = Screen.PrimaryScreen.Bounds.Height / 2 - Height / 2;
            Left = Screen.PrimaryScreen.Bounds.Width / 2 - Width / 2;
            SetInterfaceStyle();
        }

        private void SetInterfaceStyle()
        {
            // "0" and any unknown value both leave the designer colours unchanged.
            String _interfaceStyleType = GlobalVar.Instance.interfacestyletype;
            switch (_interfaceStyleType)
            {
                case "0":
                    {
                        break;
                    }
                // Both themes recolour the same list of controls by hand, so a control added to
                // the form must be added to each case.
                case "1":
                    {
                        this.BackColor = Color.Black;

                        this.TitleColor = Color.White;
                        this.CloseBoxBackColor = Color.Black;
                        this.CloseBoxForeColor = Color.White;
                        this.MaxiBoxBackColor = Color.Black;
                        this.MaxiBoxForeColor = Color.White;
                        this.MiniBoxBackColor = Color.Black;
                        this.MiniBoxForeColor = Color.White;

                        this.label1.ForeColor = Color.White;
                        this.label2.ForeColor = Color.White;
                        this.label3.ForeColor = Color.White;
                        this.label4.ForeColor = Color.White;
                        this.label5.ForeColor = Color.White;
                        this.label6.ForeColor = Color.White;
                        this.label8.ForeColor = Color.White;
                        this.label15.ForeColor = Color.White;

                        this.TB_ComCode.ForeColor = Color.White;
                        this.TB_ComCode.BackColor = Color.Black;
                        this.TB_PinYinCode.ForeColor = Color.White;
                        this.TB_PinYinCode.BackColor = Color.Black;
                        this.TB_ComName.ForeColor = Color.White;
                        this.TB_ComName.BackColor = Color.Black;
                        this.TB_ComPrice.ForeColor = Color.White;
                        this.TB_ComPrice.BackColor = Color.Black;
                        this.TB_ComCost.ForeColor = Color.White;
                        this.TB_ComCost.BackColor = Color.Black;
                        this.TB_ComNumber.ForeColor = Color.White;
                        this.TB_ComNumber.BackColor = Color.Black;
                        this.BT_AddCom.BackColor = Color.Black;
                        this.BT_AddCom.ForeColor = Color.White;
                        this.BT_Cancel.BackColor = Color.Black;
                        this.BT_Cancel.ForeColor = Color.White;
                        break;
                    }
                case "2":
                    {
                        this.BackColor = Color.Blue;

                        this.TitleColor = Color.White;
                        this.CloseBoxBackColor = Color.Blue;
                        this.CloseBoxForeColor = Color.White;
                        this.MaxiBoxBackColor = Color.Blue;
                        this.MaxiBoxForeColor = Color.White;
                        this.MiniBoxBackColor = Color.Blue;
                        this.MiniBoxForeColor = Color.White;

                        this.label1.ForeColor = Color.White;
                        this.label2.ForeColor = Color.White;
                        this.label3.ForeColor = Color.White;
                        this.label4.ForeColor = Color.White;
                        this.label5.ForeColor = Color.White;
                        this.label6.ForeColor = Color.White;
                        this.label8.ForeColor = Color.White;
                        this.label15.ForeColor = Color.White;

                        this.TB_ComCode.ForeColor = Color.White;
                        this.TB_ComCode.BackColor = Color.Blue;
                        this.TB_PinYinCode.ForeColor = Color.White;
                        this.TB_PinYinCode.BackColor = Color.Blue;
                        this.TB_ComName.ForeColor = Color.White;
                        this.TB_ComName.BackColor = Color.Blue;
                        this.TB_ComPrice.ForeColor = Color.White;
                        this.TB_ComPrice.BackColor = Color.Blue;
                        this.TB_ComCost.ForeColor = Color.White;
                        this.TB_ComCost.BackColor = Color.Blue;
                        this.TB_ComNumber.ForeColor = Color.White;
                        this.TB_ComNumber.BackColor = Color.Blue;
                        this.BT_AddCom.BackColor = Color.Blue;
                        this.BT_AddCom.ForeColor = Color.White;
                        this.BT_Cancel.BackColor = Color.Blue;
                        this.BT_Cancel.ForeColor = Color.White;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Wired to the name, phonetic, price, cost and stock boxes, so pressing Enter in any of
        /// them submits the form. It runs the same validation as the button.
        /// </summary>
        private void AddCom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BT_AddCom_Click(sender, e);
            }
        }

        /// <summary>
        /// Regenerates the phonetic code on every change to the name, which overwrites anything
        /// typed into the phonetic box. The box shows it in upper case because of
        /// CharacterCasing.Upper.
        /// </summary>
        private void TB_ComName_TextChanged(object sender, EventArgs e)
        {
            TB_PinYinCode.Text = PublicStringHelper.GetSpellCode(TB_ComName.Text);
        }

        private void QuickAddProduct_Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Marks Escape as handled so nothing else acts on it after the form closes.
                e.Handled = true;
                BT_Cancel_Click(sender, e);
            }
        }
    }
}
