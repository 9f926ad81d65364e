/*
 * Implements a dialog that edits one product record in place. The constructor copies the passed
 * record into the text boxes, keeps a reference to it, and reads a global parameter that can make
 * the stock box read-only. On save, InputCheck validates the boxes in a fixed order. The handler
 * then writes the trimmed values back into that same record, asks CommodityManager.isCanUpdateCom
 * for permission, and hands the record to ClientBLLBaseOp.NewUpdateProduct. Account, shop, user
 * and IsRule values travel in hidden labels rather than fields. A colour theme is applied on Load,
 * after all values are in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.ProductForm
{
    /// <summary>
    /// Derives from fForm, which supplies the TitleColor and the caption box colour properties that
    /// SetInterfaceStyle sets.
    /// </summary>
    public class UpdateProduct_Form : FFormStyle.fForm
    {
        public UpdateProduct_Form(string accountid, string userloginname, string shopid, Shop_ComInfo commodityinfo)
        {
            // This must run first, because every line below writes to controls it creates. It also
            // wires TB_ComName_TextChanged, which matters for the order of the next lines.
            InitializeComponent();
            // Stores a reference to the caller's object, not a copy. The save handler mutates this
            // object directly, so the caller sees edited values even when the save is rejected or
            // fails.
            shop_ComInfo = commodityinfo;
            TB_ComCode.Text = commodityinfo.ComCode;
            // The hidden labels act as the form's storage for account, user and shop; the save
            // handler reads them back from here.
            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;
            LB_ShopID.Text = shopid;
            // Assigning the name fires TB_ComName_TextChanged, which overwrites TB_PinYinCode with
            // a generated code. The stored code is therefore assigned on the next line. Swapping
            // these two lines would lose the saved phonetic code.
            TB_ComName.Text = commodityinfo.ComName;
            TB_PinYinCode.Text = commodityinfo.PinYinCode;
            // The "f2" format always shows two decimals, so a cost of 3.5 appears as 3.50.
            TB_ComCost.Text = commodityinfo.ComCost.ToString("f2");
            TB_ComPrice.Text = commodityinfo.ComPrice.ToString("f2");
            ClientBLLBaseOp clientBll = new ClientBLLBaseOp();
            var sysParameter = new SysGlobalParameter();
            // Asks for global parameter "1" of this account, which is why LB_AccountID must
            // already be filled on the line above.
            sysParameter.ParID = "1";
            sysParameter.AccountID = LB_AccountID.Text;
            sysParameter = clientBll.GetSysGlobalParameterByID(sysParameter);
            // If the lookup returns null, the stock box stays editable.
            if (sysParameter != null)
            {
                // Only the exact value "0" locks stock editing; any other value, or no parameter
                // at all, leaves it writable.
                if (sysParameter.ParValue == "0") TB_ComNumber.ReadOnly = true;
            }
            TB_ComDesc.Text = commodityinfo.ComDesc;
            // Stock uses the same two-decimal format as the prices, so 12 shows as 12.00.
            TB_ComNumber.Text = commodityinfo.ComNumber.ToString("f2");
            TB_ComQuality.Text = commodityinfo.ComQuality;
            // IsRule is not editable; it round-trips through the hidden label and is written back
            // unchanged on save.
            LB_IsRule.Text = commodityinfo.IsRule;
            TB_ComSize.Text = commodityinfo.ComSize;
            TB_ComUnit.Text = commodityinfo.ComUnit;
            TB_ComArea.Text = commodityinfo.ComArea;
        }

        /// <summary>
        /// Also reached from UpdateCom_KeyDown when Enter is pressed in any wired box. Nothing is
        /// written to shop_ComInfo unless InputCheck passes.
        /// </summary>
        private void BT_UpdateCom_Click(object sender, EventArgs e)
        {
            if (InputCheck())
            {
                ClientBLLBaseOp clientBll = new ClientBLLBaseOp();
                shop_ComInfo.ComCode = TB_ComCode.Text.Trim();
                shop_ComInfo.AccountID = LB_AccountID.Text;
                shop_ComInfo.ComName = TB_ComName.Text.Trim();
                shop_ComInfo.PinYinCode = TB_PinYinCode.Text.Trim();
                shop_ComInfo.ComCost = Convert.ToDouble(Convert.ToDouble(TB_ComCost.Text.Trim()).ToString("f2"));
                shop_ComInfo.ComPrice = Convert.ToDouble(Convert.ToDouble(TB_ComPrice.Text.Trim()).ToString("f2"));
                // The member price and, below, the picture address are always overwritten with 0
                // and an empty string. Whatever the record held before is discarded.
                shop_ComInfo.ComMemPrice = 0;
                shop_ComInfo.ComNumber = Convert.ToDouble(Convert.ToDouble(TB_ComNumber.Text.Trim()).ToString("f2"));
                // Both branches store the trimmed text, so whitespace-only input ends up as an
                // empty string.
                if (TB_ComQuality.Text.Trim() != "")
                {
                    shop_ComInfo.ComQuality = TB_ComQuality.Text.Trim();
                }
                else
                {
                    shop_ComInfo.ComQuality = "";
                }
                if (TB_ComDesc.Text.Trim() != "")
                {
                    shop_ComInfo.ComDesc = TB_ComDesc.Text.Trim();
                }
                else
                {
                    shop_ComInfo.ComDesc = "";
                }
                shop_ComInfo.ComPicAddr = "";
                shop_ComInfo.LastEditBy = LB_UserLoginName.Text;
                shop_ComInfo.IsRule = LB_IsRule.Text;
                shop_ComInfo.ComSize = TB_ComSize.Text.Trim();
                shop_ComInfo.ComUnit = TB_ComUnit.Text.Trim();
                shop_ComInfo.ComArea = TB_ComArea.Text.Trim();
                // Stamps local time as a 14-digit string, year through seconds, with no
                // separators.
                shop_ComInfo.LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                shop_ComInfo.ShopID = LB_ShopID.Text;

                // Filled by isCanUpdateCom through out with the reason for a refusal; it is only
                // shown when the check returns false.
                var returnstring = "";
                // The record is already fully modified at this point. A refusal leaves those edits
                // in the caller's object while the form stays open.
                if (CommodityManager.isCanUpdateCom(TB_ComCode.Text.Trim(), shop_ComInfo, out returnstring))
                {
                    // Passes account, shop and user again alongside the record, plus the fixed
                    // argument "3". A false result keeps the dialog open so the user can retry.
                    bool state = clientBll.NewUpdateProduct(shop_ComInfo, LB_AccountID.Text, LB_ShopID.Text, LB_UserLoginName.Text, "3");
                    clientBll = null;
                    if (state)
                    {
                        // The dialog only closes after a successful save; Cancel is the other way
                        // out.
                        Close();
                    }
                    else
                    {
                        var sFm = new SmallMessage_Form("修改商品失败，请重试！");
                        sFm.ShowDialog();
                        sFm.Dispose();
                    }
                }
                else
                {
                    // Unlike the plain failure message, this one is timed (5000 is its second
                    // argument) and appends the reason text returned by isCanUpdateCom.
                    var sFm = new SmallTimerMessage_Form("修改失败，失败原因：" + returnstring, 5000);
                    sFm.ShowDialog();
                    sFm.Dispose();
                }
            }
        }

        /// <summary>
        /// Checks the boxes in a fixed order and stops at the first failure. It shows a message,
        /// moves focus to the offending box and returns false, so only one error is reported per
        /// attempt. Name, phonetic code, price, cost and stock are always checked. Description,
        /// shelf life, size, unit and origin are checked only when not blank.
        /// </summary>
        private bool InputCheck()
        {
            if (!PublicStringHelper.StringCheckChar(TB_ComName.Text.Trim(), "5"))
            {
                var sFm = new SmallMessage_Form("商品名称不正确，请重新输入！");
                sFm.ShowDialog();
                sFm.Dispose();
                TB_ComName.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TB_PinYinCode.Text.Trim(), "5"))
            {
                var sFm = new SmallMessage_Form("拼音码不正确，有无法输入的字符，请重新输入！");
                sFm.ShowDialog();
                sFm.Dispose();
                TB_PinYinCode.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TB_ComPrice.Text.Trim(), "13"))
            {
                var sFm = new SmallMessage_Form("商品价格不正确，请重新输入！");
                sFm.ShowDialog();
                sFm.Dispose();
                TB_ComPrice.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TB_ComCost.Text.Trim(), "13"))
            {
                var sFm = new SmallMessage_Form("商品成本不正确，请重新输入！");
                sFm.ShowDialog();
                sFm.Dispose();
                TB_ComCost.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(TB_ComNumber.Text.Trim(), "13"))
            {
                var sFm = new SmallMessage_Form("库存数量不正确，请重新输入！");
                sFm.ShowDialog();
                sFm.Dispose();
                TB_ComNumber.Focus();
                return false;
            }
            // Blank optional fields skip validation entirely and are saved as empty strings.
            if (TB_ComDesc.Text.Trim() != "")
            {
                if (!PublicStringHelper.StringCheckChar(TB_ComDesc.Text.Trim(), "5"))
                {
                    var sFm = new SmallMessage_Form("商品描述不正确，请重新输入！");
                    sFm.ShowDialog();
                    sFm.Dispose();
                    TB_ComDesc.Focus();
                    return false;
                }
            }
            if (TB_ComQuality.Text.Trim() != "")
            {
                if (!PublicStringHelper.StringCheckChar(TB_ComQuality.Text.Trim(), "5"))
                {
                    var sFm = new SmallMessage_Form("保质期不正确，请重新输入！");
                    sFm.ShowDialog();
                    sFm.Dispose();
                    TB_ComQuality.Focus();
                    return false;
                }
            }
            if (TB_ComSize.Text.Trim() != "")
            {
                if (!PublicStringHelper.StringCheckChar(TB_ComSize.Text.Trim(), "5"))
                {
                    var sFm = new SmallMessage_Form("商品规格不正确，请重新输入！");
                    sFm.ShowDialog();
                    sFm.Dispose();
                    TB_ComSize.Focus();
                    return false;
                }
            }
            if (TB_ComUnit.Text.Trim() != "")
            {
                if (!PublicStringHelper.StringCheckChar(TB_ComUnit.Text.Trim(), "5"))
                {
                    var sFm = new SmallMessage_Form("单位名称不正确，请重新输入！");
                    sFm.ShowDialog();
                    sFm.Dispose();
                    TB_ComUnit.Focus();
                    return false;
                }
            }
            if (TB_ComArea.Text.Trim() != "")
            {
                if (!PublicStringHelper.StringCheckChar(TB_ComArea.Text.Trim(), "5"))
                {
                    var sFm = new SmallMessage_Form("产地不正确，请重新输入！");
                    sFm.ShowDialog();
                    sFm.Dispose();
                    TB_ComArea.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Closes without touching shop_ComInfo, since edits only reach the record inside the save
        /// handler.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Centres the form on the primary screen. For example, a 1080-pixel-high screen and a
        /// Height of 660 give Top = 540 - 330 = 210. It uses the primary screen even when the owner
        /// window is on another monitor.
        /// </summary>
        private void UpdateProduct_Form_Load(object sender, EventArgs e)
        {
            Top = (Screen.PrimaryScreen.Bounds.Height / 2) - (Height / 2);
            Left = (Screen.PrimaryScreen.Bounds.Width / 2) - (Width / 2);

            // Runs after the constructor, so theme colours do not depend on, or change, the
            // read-only state of the stock box.
            SetInterfaceStyle();
        }

        /// <summary>
        /// Chooses colours from the global interface style value. "1" gives white on black, "2"
        /// gives white on blue, and any other value keeps the designer colours. Each case lists
        /// every label, text box and button by name, so a new control must be added to both cases
        /// or it will keep the default look.
        /// </summary>
        private void SetInterfaceStyle()
        {
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":
                    BackColor = Color.Black;
                    // TitleColor and the box colour properties belong to the fForm base and
                    // recolour the custom caption bar.
                    TitleColor = Color.White;
                    CloseBoxBackColor = Color.Black;
                    CloseBoxForeColor = Color.White;
                    MaxiBoxBackColor = Color.Black;
                    MaxiBoxForeColor = Color.White;
                    MiniBoxBackColor = Color.Black;
                    MiniBoxForeColor = Color.White;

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

                    BT_UpdateCom.BackColor = Color.Black;
                    BT_UpdateCom.ForeColor = Color.White;

                    BT_Cancel.BackColor = Color.Black;
                    BT_Cancel.ForeColor = Color.White;

                    break;
                case "2":
                    BackColor = Color.Blue;
                    TitleColor = Color.White;
                    CloseBoxBackColor = Color.Blue;
                    CloseBoxForeColor = Color.White;
                    MaxiBoxBackColor = Color.Blue;
                    MaxiBoxForeColor = Color.White;
                    MiniBoxBackColor = Color.Blue;
                    MiniBoxForeColor = Color.White;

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

                    BT_UpdateCom.BackColor = Color.Blue;
                    BT_UpdateCom.ForeColor = Color.White;

                    BT_Cancel.BackColor = Color.Blue;
                    BT_Cancel.ForeColor = Color.White;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Wired to every input box and to the save button, so Enter anywhere saves. This includes
        /// the multi-line description box, where Enter therefore triggers a save.
        /// </summary>
        private void UpdateCom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BT_UpdateCom_Click(sender, e);
        }

        private void TB_ComName_TextChanged(object sender, EventArgs e)
        {
            // Regenerates the phonetic code on every keystroke in the name box. Any manual edit to
            // TB_PinYinCode is lost as soon as the name changes again.
            TB_PinYinCode.Text = PublicStringHelper.GetSpellCode(TB_ComName.Text);
        }//输入商品名称出来拼音提示码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls themselves are released
            // by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TB_ComDesc = new System.Windows.Forms.RichTextBox();
            this.TB_ComQuality = new System.Windows.Forms.TextBox();
            this.TB_ComNumber = new System.Windows.Forms.TextBox();
            this.TB_ComPrice = new System.Windows.Forms.TextBox();
            this.TB_ComCost = new System.Windows.Forms.TextBox();
            this.TB_PinYinCode = new System.Windows.Forms.TextBox();
            this.TB_ComName = new System.Windows.Forms.TextBox();
            this.TB_ComCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.LB_IsRule = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TB_ComSize = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TB_ComUnit = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TB_ComArea = new System.Windows.Forms.TextBox();
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_UpdateCom = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TB_ComDesc
            // 
            this.TB_ComDesc.BackColor = System.Drawing.Color.White;
            this.TB_ComDesc.Location = new System.Drawing.Point(30, 413);
            this.TB_ComDesc.MaxLength = 100;
            this.TB_ComDesc.Name = "TB_ComDesc";
            this.TB_ComDesc.Size = new System.Drawing.Size(247, 97);
            this.TB_ComDesc.TabIndex = 8;
            this.TB_ComDesc.Text = "";
            this.TB_ComDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // TB_ComQuality
            // 
            this.TB_ComQuality.BackColor = System.Drawing.Color.White;
            this.TB_ComQuality.Location = new System.Drawing.Point(303, 415);
            this.TB_ComQuality.MaxLength = 16;
            this.TB_ComQuality.Name = "TB_ComQuality";
            this.TB_ComQuality.Size = new System.Drawing.Size(247, 34);
            this.TB_ComQuality.TabIndex = 9;
            this.TB_ComQuality.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // TB_ComNumber
            // 
            this.TB_ComNumber.BackColor = System.Drawing.Color.White;
            this.TB_ComNumber.Location = new System.Drawing.Point(303, 214);
            this.TB_ComNumber.MaxLength = 8;
            this.TB_ComNumber.Name = "TB_ComNumber";
            this.TB_ComNumber.Size = new System.Drawing.Size(186, 34);
            this.TB_ComNumber.TabIndex = 4;
            this.TB_ComNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // TB_ComPrice
            // 
            this.TB_ComPrice.BackColor = System.Drawing.Color.White;
            this.TB_ComPrice.Location = new System.Drawing.Point(303, 151);
            this.TB_ComPrice.MaxLength = 8;
            this.TB_ComPrice.Name = "TB_ComPrice";
            this.TB_ComPrice.Size = new System.Drawing.Size(186, 34);
            this.TB_ComPrice.TabIndex = 2;
            this.TB_ComPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // TB_ComCost
            // 
            this.TB_ComCost.BackColor = System.Drawing.Color.White;
            this.TB_ComCost.Location = new System.Drawing.Point(30, 214);
            this.TB_ComCost.MaxLength = 8;
            this.TB_ComCost.Name = "TB_ComCost";
            this.TB_ComCost.Size = new System.Drawing.Size(186, 34);
            this.TB_ComCost.TabIndex = 3;
            this.TB_ComCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // TB_PinYinCode
            // 
            this.TB_PinYinCode.BackColor = System.Drawing.Color.White;
            this.TB_PinYinCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_PinYinCode.Location = new System.Drawing.Point(30, 151);
            this.TB_PinYinCode.MaxLength = 20;
            this.TB_PinYinCode.Name = "TB_PinYinCode";
            this.TB_PinYinCode.Size = new System.Drawing.Size(247, 34);
            this.TB_PinYinCode.TabIndex = 1;
            this.TB_PinYinCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // TB_ComName
            // 
            this.TB_ComName.BackColor = System.Drawing.Color.White;
            this.TB_ComName.Location = new System.Drawing.Point(303, 87);
            this.TB_ComName.MaxLength = 100;
            this.TB_ComName.Name = "TB_ComName";
            this.TB_ComName.Size = new System.Drawing.Size(247, 34);
            this.TB_ComName.TabIndex = 0;
            this.TB_ComName.TextChanged += new System.EventHandler(this.TB_ComName_TextChanged);
            this.TB_ComName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // TB_ComCode
            // 
            this.TB_ComCode.Location = new System.Drawing.Point(30, 87);
            this.TB_ComCode.Name = "TB_ComCode";
            this.TB_ComCode.ReadOnly = true;
            this.TB_ComCode.Size = new System.Drawing.Size(247, 34);
            this.TB_ComCode.TabIndex = 36;
            this.TB_ComCode.TabStop = false;
            this.TB_ComCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(303, 383);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(269, 27);
            this.label10.TabIndex = 35;
            this.label10.Text = "保质期：（比如200天/2年）";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 383);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 27);
            this.label9.TabIndex = 34;
            this.label9.Text = "商品描述：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(307, 187);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 27);
            this.label8.TabIndex = 33;
            this.label8.Text = "库存数量：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(307, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 27);
            this.label6.TabIndex = 31;
            this.label6.Text = "商品价格：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 187);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 27);
            this.label5.TabIndex = 30;
            this.label5.Text = "商品成本：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 27);
            this.label4.TabIndex = 29;
            this.label4.Text = "拼音码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(307, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 27);
            this.label3.TabIndex = 28;
            this.label3.Text = "商品名称：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 27);
            this.label1.TabIndex = 26;
            this.label1.Text = "商品编码：";
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(2, 47);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 50;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // LB_IsRule
            // 
            this.LB_IsRule.AutoSize = true;
            this.LB_IsRule.Location = new System.Drawing.Point(113, 47);
            this.LB_IsRule.Name = "LB_IsRule";
            this.LB_IsRule.Size = new System.Drawing.Size(62, 27);
            this.LB_IsRule.TabIndex = 51;
            this.LB_IsRule.Text = "isrule";
            this.LB_IsRule.Visible = false;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(2, 57);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 52;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(32, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 54;
            this.label2.Text = "修改商品：";
            this.label2.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(32, 339);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(172, 27);
            this.label15.TabIndex = 58;
            this.label15.Text = "更多可选填内容：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(303, 455);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 27);
            this.label12.TabIndex = 59;
            this.label12.Text = "商品规格：";
            // 
            // TB_ComSize
            // 
            this.TB_ComSize.BackColor = System.Drawing.Color.White;
            this.TB_ComSize.Location = new System.Drawing.Point(303, 487);
            this.TB_ComSize.MaxLength = 50;
            this.TB_ComSize.Name = "TB_ComSize";
            this.TB_ComSize.Size = new System.Drawing.Size(247, 34);
            this.TB_ComSize.TabIndex = 10;
            this.TB_ComSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(32, 528);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 27);
            this.label14.TabIndex = 61;
            this.label14.Text = "单位名称：";
            // 
            // TB_ComUnit
            // 
            this.TB_ComUnit.BackColor = System.Drawing.Color.White;
            this.TB_ComUnit.Location = new System.Drawing.Point(30, 558);
            this.TB_ComUnit.MaxLength = 50;
            this.TB_ComUnit.Name = "TB_ComUnit";
            this.TB_ComUnit.Size = new System.Drawing.Size(247, 34);
            this.TB_ComUnit.TabIndex = 11;
            this.TB_ComUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(303, 528);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 27);
            this.label13.TabIndex = 63;
            this.label13.Text = "产地：";
            // 
            // TB_ComArea
            // 
            this.TB_ComArea.BackColor = System.Drawing.Color.White;
            this.TB_ComArea.Location = new System.Drawing.Point(303, 558);
            this.TB_ComArea.MaxLength = 50;
            this.TB_ComArea.Name = "TB_ComArea";
            this.TB_ComArea.Size = new System.Drawing.Size(247, 34);
            this.TB_ComArea.TabIndex = 12;
            this.TB_ComArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(162, 47);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 74;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(125)))));
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(274, 278);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(108, 42);
            this.BT_Cancel.TabIndex = 7;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_UpdateCom
            // 
            this.BT_UpdateCom.BackColor = System.Drawing.Color.Transparent;
            this.BT_UpdateCom.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.保存修改;
            this.BT_UpdateCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_UpdateCom.FlatAppearance.BorderSize = 0;
            this.BT_UpdateCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_UpdateCom.ForeColor = System.Drawing.Color.White;
            this.BT_UpdateCom.Location = new System.Drawing.Point(124, 278);
            this.BT_UpdateCom.Name = "BT_UpdateCom";
            this.BT_UpdateCom.Size = new System.Drawing.Size(108, 42);
            this.BT_UpdateCom.TabIndex = 6;
            this.BT_UpdateCom.UseVisualStyleBackColor = false;
            this.BT_UpdateCom.Click += new System.EventHandler(this.BT_UpdateCom_Click);
            this.BT_UpdateCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateCom_KeyDown);
            // 
            // UpdateProduct_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(577, 609);
            this.Controls.Add(this.LB_ShopID);
            this.Controls.Add(this.TB_ComArea);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TB_ComUnit);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.TB_ComSize);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_UpdateCom);
            this.Controls.Add(this.TB_ComDesc);
            this.Controls.Add(this.TB_ComQuality);
            this.Controls.Add(this.TB_ComNumber);
            this.Controls.Add(this.TB_ComPrice);
            this.Controls.Add(this.TB_ComCost);
            this.Controls.Add(this.TB_PinYinCode);
            this.Controls.Add(this.TB_ComName);
            this.Controls.Add(this.TB_ComCode);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_AccountID);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_IsRule);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "UpdateProduct_Form";
            this.Opacity = 0.99D;
            this.ShowInTaskbar = false;
            this.Text = "修改商品";
            this.Title = "修改商品";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.UpdateProduct_Form_Load);
            this.Controls.SetChildIndex(this.LB_IsRule, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.TB_ComCode, 0);
            this.Controls.SetChildIndex(this.TB_ComName, 0);
            this.Controls.SetChildIndex(this.TB_PinYinCode, 0);
            this.Controls.SetChildIndex(this.TB_ComCost, 0);
            this.Controls.SetChildIndex(this.TB_ComPrice, 0);
            this.Controls.SetChildIndex(this.TB_ComNumber, 0);
            this.Controls.SetChildIndex(this.TB_ComQuality, 0);
            this.Controls.SetChildIndex(this.TB_ComDesc, 0);
            this.Controls.SetChildIndex(this.BT_UpdateCom, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.TB_ComSize, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.TB_ComUnit, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.TB_ComArea, 0);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The record being edited; it is set once in the constructor and is the same object the
        /// save handler mutates and passes to the business layer.
        /// </summary>
        private Shop_ComInfo shop_ComInfo;
        private System.Windows.Forms.Button BT_UpdateCom;
        private System.Windows.Forms.RichTextBox TB_ComDesc;
        private System.Windows.Forms.TextBox TB_ComQuality;
        private System.Windows.Forms.TextBox TB_ComNumber;
        private System.Windows.Forms.TextBox TB_ComPrice;
        private System.Windows.Forms.TextBox TB_ComCost;
        private System.Windows.Forms.TextBox TB_PinYinCode;
        private System.Windows.Forms.TextBox TB_ComName;
        private System.Windows.Forms.TextBox TB_ComCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Label LB_IsRule;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TB_ComSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TB_ComUnit;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TB_ComArea;
        private System.Windows.Forms.Label LB_ShopID;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
    }
}
