/*
 * Collects a new product's fields, checks them in InputCheck, copies them into a Shop_ComInfo and
 * hands that to ClientBLLBaseOp.NewAddProduct, closing the dialog only when the business layer
 * reports success. The account ID, login name and shop ID come in through the constructor and are
 * kept in three hidden labels, which the save path reads back. On Load the window is centred on
 * the primary screen and recoloured from the global interface style. Editing the name rewrites the
 * shortcut field on every change. Pressing Enter in most fields runs the same validate-and-save
 * path as the add button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FFormStyle;
using ClientBusinessBLL;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;

namespace WindowsFormsUI2.ProductForm
{
    public partial class AddProduct_Form : fForm
    {
        /// <summary>
        /// InitializeComponent must run before the label assignments, because the labels are only
        /// created there and would be null before it.
        /// </summary>
        public AddProduct_Form(string accountid, string userloginname,string shopid)
        {
            InitializeComponent();
            // The three labels are set invisible in the designer and serve only as storage for the
            // caller's context; BT_AddCom_Click reads them when building the record and calling
            // the business layer.
            this.LB_AccountID.Text = accountid;
            this.LB_UserLoginName.Text = userloginname;
            this.LB_ShopID.Text = shopid;
        }

        private void BT_AutoGetComCode_Click(object sender, EventArgs e)
        {
            // A fresh Random per click takes its seed from the system clock, so the value varies
            // between clicks rather than following one sequence.
            Random random = new Random();
            // checknum is in the range 0 to 99.
            int checknum = random.Next(100);

            DateTime dt = System.DateTime.Now;
            // The code is built from four parts in order: the helper output for (11, checknum),
            // the current time as text, the helper output for (3, checknum), and the first
            // character of checknum's digits. For example, checknum 42 ends the code with "4" and
            // checknum 7 ends it with "7".
            this.TB_ComCode.Text = ClassLibrary.Utilities.PublicStringHelper.Instance.GenerateCheckCode(11, checknum) + ClassLibrary.Utilities.PublicStringHelper.Instance.GetDateTimeString(dt) +
                                    ClassLibrary.Utilities.PublicStringHelper.Instance.GenerateCheckCodeNum(3, checknum) + checknum.ToString().Substring(0, 1);


            // Focus skips past the name box to the shortcut box once a code has been generated.
            TB_PinYinCode.Focus();
        }

        private void BT_AddCom_Click(object sender, EventArgs e)
        {
            // InputCheck already shows its own message and focuses the offending box, so a failed
            // check only needs to stop here.
            if (InputCheck())
            {
                ClientBLLBaseOp cbh = new ClientBLLBaseOp();
                ClassLibrary.TableStructure.Shop_ComInfo comInfo = new ClassLibrary.TableStructure.Shop_ComInfo();
                comInfo.ComCode = this.TB_ComCode.Text.Trim();
                comInfo.AccountID = LB_AccountID.Text;
                comInfo.ComName = TB_ComName.Text.Trim();
                comInfo.PinYinCode = TB_PinYinCode.Text.Trim();
                comInfo.ComCost = Convert.ToDouble(Convert.ToDouble(TB_ComCost.Text.Trim()).ToString("f2"));
                comInfo.ComPrice = Convert.ToDouble(Convert.ToDouble(TB_ComPrice.Text.Trim()).ToString("f2"));
                // The member price is not collected by this dialog and is always saved as 0.0.
                comInfo.ComMemPrice = 0.0;
                comInfo.ComNumber = Convert.ToDouble(Convert.ToDouble(TB_ComNumber.Text.Trim()).ToString("f2"));
                // Both branches give the trimmed text, so an empty optional box is stored as an
                // empty string, never null.
                comInfo.ComQuality = TB_ComQuality.Text.Trim()==""?"":TB_ComQuality.Text.Trim();
                comInfo.ComDesc =TB_ComDesc.Text.Trim()==""?"":TB_ComDesc.Text.Trim();
                comInfo.ComPicAddr = "";
                comInfo.LastEditBy = LB_UserLoginName.Text;
                comInfo.IsRule = "0";
                comInfo.ComSize =TB_ComSize.Text.Trim();
                comInfo.ComUnit =TB_ComUnit.Text.Trim();
                comInfo.ComArea =TB_ComArea.Text.Trim();
                // The edit time is a 14-digit local timestamp on a 24-hour clock, for example
                // 14:05:09 ends in "140509".
                comInfo.LastEditTime =DateTime.Now.ToString("yyyyMMddHHmmss");
                comInfo.ShopID = LB_ShopID.Text;

                // On success the dialog closes. On failure it stays open with all input intact, so
                // the user can change the code and try again.
                if (cbh.NewAddProduct(comInfo, LB_AccountID.Text, LB_ShopID.Text, LB_UserLoginName.Text, "3"))
                {
                    this.Close();
                }
                else
                {
                    // The message says the add failed and that a product with this code may
                    // already exist.
                    WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("新增商品失败，可能已经存在此编码的商品，请检查并重试！");
                    msg.ShowDialog();
                    // A form shown with ShowDialog is hidden, not disposed, when it closes, so it
                    // is disposed explicitly here. The same pattern is used for every message in
                    // InputCheck.
                    msg.Dispose();

                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 输入内容合法性验证
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // The checks run in a fixed order: code, code length, name, shortcut, price, cost,
            // stock, then the optional fields. The first failure shows a message, moves focus to
            // that box and returns false, so only one problem is reported per attempt.
            if (!PublicStringHelper.StringCheckChar(TB_ComCode.Text.Trim(), "3"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("商品编码不正确，只允许输入字母和数字，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComCode.Focus();
                return false;
            }

            // Only a code of exactly 18 characters is rejected. The designer caps the box at 32
            // characters, so codes of 17 or 19 characters still pass this check.
            if (TB_ComCode.Text.Trim().Length == 18)
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("商品编码不允许为18位，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComCode.Focus();
                return false;
            }

            if (!PublicStringHelper.StringCheckChar(TB_ComName.Text.Trim(), "5"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("商品名称不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComName.Focus();
                return false;
            }

            if (!PublicStringHelper.StringCheckChar(TB_PinYinCode.Text.Trim(), "5"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("拼音码不正确，有无法输入的字符，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_PinYinCode.Focus();
                return false;
            }

            if (!PublicStringHelper.StringCheckChar(TB_ComPrice.Text.Trim(), "13"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("商品价格不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComPrice.Focus();
                return false;
            }

            if (!PublicStringHelper.StringCheckChar(TB_ComCost.Text.Trim(), "13"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("商品成本不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComCost.Focus();
                return false;
            }

            if (!PublicStringHelper.StringCheckChar(TB_ComNumber.Text.Trim(), "13"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("库存数量不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComNumber.Focus();
                return false;
            }

            // Description, shelf life, size, unit and origin are optional: a blank value skips the
            // check, and only non-blank text must pass rule "5".
            if (TB_ComDesc.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(TB_ComDesc.Text.Trim(), "5"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("商品描述不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComDesc.Focus();
                return false;
            }
            if (TB_ComQuality.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(TB_ComQuality.Text.Trim(), "5"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("保质期不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComQuality.Focus();
                return false;
            }
            if (TB_ComSize.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(TB_ComSize.Text.Trim(), "5"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("商品规格不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComSize.Focus();
                return false;
            }
            if (TB_ComUnit.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(TB_ComUnit.Text.Trim(), "5"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("单位名称不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComUnit.Focus();
                return false;
            }
            if (TB_ComArea.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(TB_ComArea.Text.Trim(), "5"))
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form msg = new WindowsFormsUI2.MessageForm.SmallMessage_Form("产地不正确，请重新输入！");
                msg.ShowDialog();
                msg.Dispose();

                TB_ComArea.Focus();
                return false;
            }

            return true;
           
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without saving anything.
            this.Close();
        }

        private void AddProduct_Form_Load(object sender, EventArgs e)
        {
            // This centres the form on the full bounds of the primary screen. For example, a
            // 1080-pixel-high screen and a 700-pixel-high form give Top = 540 − 350 = 190.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            // The theme is applied after the controls exist, so the colours set here replace the
            // ones from the designer.
            SetInterfaceStyle();
        }

        private void SetInterfaceStyle()
        {
            // Style "1" gives a black theme and "2" a blue one, each with white text. Any other
            // value, including null, matches no case and keeps the designer colours.
            string styletype = ClassLibrary.Entities.GlobalVar.Instance.interfacestyletype;
            switch (styletype)
            {
                case "1":
                    {
                        this.BackColor = Color.Black;
                        this.TitleColor = Color.White;
                        this.CloseBoxBackColor = Color.Black; this.CloseBoxForeColor = Color.White;
                        this.MaxiBoxBackColor = Color.Black; this.MaxiBoxForeColor = Color.White;
                        this.MiniBoxBackColor = Color.Black; this.MiniBoxForeColor = Color.White;

                        // The hidden context labels are not recoloured here because they are never
                        // shown.
                        label1.ForeColor = Color.White;
                        label2.ForeColor = Color.White;
                        label3.ForeColor = Color.White;
                        label4.ForeColor = Color.White;
                        label5.ForeColor = Color.White;
                        label6.ForeColor = Color.White;
                        label8.ForeColor = Color.White;
                        label9.ForeColor = Color.White;
                        label10.ForeColor = Color.White;
                        label12.ForeColor = Color.White;
                        label13.ForeColor = Color.White;
                        label14.ForeColor = Color.White;
                        label15.ForeColor = Color.White;


                        TB_ComCode.ForeColor = Color.White;
                        TB_ComCode.BackColor = Color.Black;
                        TB_PinYinCode.ForeColor = Color.White;
                        TB_PinYinCode.BackColor = Color.Black;
                        TB_ComName.ForeColor = Color.White;
                        TB_ComName.BackColor = Color.Black;
                        TB_ComPrice.ForeColor = Color.White;
                        TB_ComPrice.BackColor = Color.Black;
                        TB_ComCost.ForeColor = Color.White;
                        TB_ComCost.BackColor = Color.Black;
                        TB_ComNumber.ForeColor = Color.White;
                        TB_ComNumber.BackColor = Color.Black;
                        TB_ComDesc.ForeColor = Color.White;
                        TB_ComDesc.BackColor = Color.Black;
                        TB_ComQuality.ForeColor = Color.White;
                        TB_ComQuality.BackColor = Color.Black;
                        TB_ComSize.ForeColor = Color.White;
                        TB_ComSize.BackColor = Color.Black;
                        TB_ComUnit.ForeColor = Color.White;
                        TB_ComUnit.BackColor = Color.Black;
                        TB_ComArea.ForeColor = Color.White;
                        TB_ComArea.BackColor = Color.Black;

                        this.BT_AutoGetComCode.BackColor = Color.Black;
                        this.BT_AutoGetComCode.ForeColor = Color.White;
                        this.BT_AddCom.BackColor = Color.Black;
                        this.BT_AddCom.ForeColor = Color.White;
                        this.BT_Cancel.BackColor = Color.Black;
                        this.BT_Cancel.ForeColor = Color.White;
                    }
                    break;
                // This branch sets the same controls as the black theme, with Blue in place of
                // Black. A control added to the form needs a line in both branches to follow the
                // theme.
                case "2":
                    {
                        this.BackColor = Color.Blue;
                        this.TitleColor = Color.White;
                        this.CloseBoxBackColor = Color.Blue; this.CloseBoxForeColor = Color.White;
                        this.MaxiBoxBackColor = Color.Blue; this.MaxiBoxForeColor = Color.White;
                        this.MiniBoxBackColor = Color.Blue; this.MiniBoxForeColor = Color.White;

                        label1.ForeColor = Color.White;
                        label2.ForeColor = Color.White;
                        label3.ForeColor = Color.White;
                        label4.ForeColor = Color.White;
                        label5.ForeColor = Color.White;
                        label6.ForeColor = Color.White;
                        label8.ForeColor = Color.White;
                        label9.ForeColor = Color.White;
                        label10.ForeColor = Color.White;
                        label12.ForeColor = Color.White;
                        label13.ForeColor = Color.White;
                        label14.ForeColor = Color.White;
                        label15.ForeColor = Color.White;

                        TB_ComCode.ForeColor = Color.White;
                        TB_ComCode.BackColor = Color.Blue;
                        TB_PinYinCode.ForeColor = Color.White;
                        TB_PinYinCode.BackColor = Color.Blue;
                        TB_ComName.ForeColor = Color.White;
                        TB_ComName.BackColor = Color.Blue;
                        TB_ComPrice.ForeColor = Color.White;
                        TB_ComPrice.BackColor = Color.Blue;
                        TB_ComCost.ForeColor = Color.White;
                        TB_ComCost.BackColor = Color.Blue;
                        TB_ComNumber.ForeColor = Color.White;
                        TB_ComNumber.BackColor = Color.Blue;
                        TB_ComDesc.ForeColor = Color.White;
                        TB_ComDesc.BackColor = Color.Blue;
                        TB_ComQuality.ForeColor = Color.White;
                        TB_ComQuality.BackColor = Color.Blue;
                        TB_ComSize.ForeColor = Color.White;
                        TB_ComSize.BackColor = Color.Blue;
                        TB_ComUnit.ForeColor = Color.White;
                        TB_ComUnit.BackColor = Color.Blue;
                        TB_ComArea.ForeColor = Color.White;
                        TB_ComArea.BackColor = Color.Blue;

                        this.BT_AutoGetComCode.BackColor = Color.Blue;
                        this.BT_AutoGetComCode.ForeColor = Color.White;
                        this.BT_AddCom.BackColor = Color.Blue;
                        this.BT_AddCom.ForeColor = Color.White;
                        this.BT_Cancel.BackColor = Color.Blue;
                        this.BT_Cancel.ForeColor = Color.White;
                    }
                    break;
            }
        }


        /// <summary>
        /// The designer wires this handler to every input box except the code box, and to the add
        /// button. Pressing Enter in any of these runs the full validate-and-save path, including
        /// in the multi-line description box.
        /// </summary>
        private void AddCom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyEventArgs derives from EventArgs, so the click handler can be called
                // directly, and sender is whichever control had focus.
                this.BT_AddCom_Click(sender, e);
            }

        }

        /// <summary>
        /// The shortcut is overwritten on every change to the name, so a hand-edited shortcut is
        /// lost if the name is edited afterwards. Edit the shortcut last to keep a custom value.
        /// </summary>
        private void TB_ComName_TextChanged(object sender, EventArgs e)
        {
            TB_PinYinCode.Text =PublicStringHelper.GetSpellCode(this.TB_ComName.Text);
        }  
    }
}
