/*
 * Lets a cashier bind a key or key combination to each of eighteen checkout and navigation
 * actions, then validates and saves the whole set. The constructor copies the cached key list into
 * a HotKeyManager and shows each action's current key in a read-only text box. Pressing keys in a
 * box replaces its text with the string that HotKeyHelper builds from the key event. On save,
 * InputCheck rebuilds the manager from the boxes one action at a time and stops at the first bad
 * format or repeated key. Only when every key passes is the list written to the store, and only
 * when that write succeeds are the global cache and the main form's hints refreshed.
 */
using ClassLibrary;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using FFormStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WindowsFormsUI2.MainForm;
using WindowsFormsUI2.MessageForm;
using HotKey = ClassLibrary.HotKey;
using Utilities = ClassLibrary.Utilities;

namespace WindowsFormsUI2.HotKeyForm
{
	/// <summary>
	/// Dialog form built on fForm; the base class supplies the custom title bar and the Title,
	/// TitleColor and box colour properties that SetInterfaceStyle sets.
	/// </summary>
	public class SetLocalHotKey_Form : fForm
	{
		/// <summary>
		/// Main form that opened this dialog; after a successful save, SetHotKeyPrompt is called on
		/// it so its hints show the new keys.
		/// </summary>
		private MainForm.MainForm form1;

		/// <summary>
		/// Designer container released in Dispose; InitializeComponent here never assigns it, so it
		/// stays null unless set elsewhere.
		/// </summary>
		private IContainer components;

		private TextBox TB_DeleteRow;

		private Label LB_DeleteRow;

		private TextBox TB_Reset;

		private Label LB_Reset;

		private TextBox TB_ChooseUpRow;

		private Label LB_ChooseUpRow;

		private Label LB_ChooseDownRow;

		private TextBox TB_ChooseDownRow;

		private Label LB_ComCost;

		private TextBox TB_ComCost;

		private TextBox TB_ComPrice;

		private Label LB_ComPrice;

		private TextBox TB_ComNumber;

		private Label LB_ComNumber;

		private Button BT_SaveHotKey;

		private Button BT_Cancel;

		private Label label1;

		/// <summary>
		/// LB_ShopID, LB_UserLoginName and LB_AccountID are hidden labels (Visible is false) that
		/// only hold the strings passed to the constructor.
		/// </summary>
		private Label LB_ShopID;

		private Label LB_UserLoginName;

		private Label LB_AccountID;

		private Label label2;

		private Label LB_DirectCol;

		private TextBox TB_DirectCol;

		private Label LB_QuickWechatPay;

		private TextBox TB_QuickWechatPay;

		private Label LB_GoToTransMan;

		private TextBox TB_GoToTransMan;

		private Label LB_GoToComMan;

		private TextBox TB_GoToComMan;

		private Label LB_GoToTobaccoLogistics;

		private TextBox TB_GoToTobaccoLogistics;

		private Label LB_GoToTobaccoProduct;

		private TextBox TB_GoToTobaccoProduct;

		private Label LB_DiscountPrice;

		private TextBox TB_DiscountPrice;

		private Label LB_HangList;

		private TextBox TB_HangList;

		private Label LB_TakeList;

		private TextBox TB_TakeList;

		private Label LB_SwToSmallCom;

		private TextBox TB_SwToSmallCom;

		private Label LB_SwToBigCom;

		private TextBox TB_SwToBigCom;

		/// <summary>
		/// Starts out holding the cached key list loaded by the constructor, but InputCheck swaps
		/// in a fresh manager, so after a check it holds only the keys accepted in that pass.
		/// </summary>
		private HotKey.HotKeyManager hotkeymanager = new HotKey.HotKeyManager();

		/// <summary>
		/// The three id strings go into the hidden labels and are not used by any other code shown
		/// here; form is kept so the main screen can be refreshed after saving.
		/// </summary>
		public SetLocalHotKey_Form(string accountid, string userloginname, string shopid, MainForm.MainForm form)
		{
			InitializeComponent();
			LB_AccountID.Text = accountid;
			LB_UserLoginName.Text = userloginname;
			LB_ShopID.Text = shopid;
			form1 = form;
			try
			{
				// Loads the current keys from the global cache; every box below is filled by
				// looking up an action by its key name in this list.
				hotkeymanager.List_HotKey = GlobalVar.Instance.GetCacheHotKey();
				// Each action name must match the name InputCheck later passes to AddHotKey, or
				// the saved key will not show here the next time the dialog opens. If a lookup
				// yields null, reading .Key throws and the catch below handles it.
				TB_DeleteRow.Text = hotkeymanager.IfExistKeyName("DeleteRow").Key;
				TB_Reset.Text = hotkeymanager.IfExistKeyName("Reset").Key;
				TB_ChooseUpRow.Text = hotkeymanager.IfExistKeyName("ChooseUpRow").Key;
				TB_ChooseDownRow.Text = hotkeymanager.IfExistKeyName("ChooseDownRow").Key;
				TB_ComCost.Text = hotkeymanager.IfExistKeyName("ComCost").Key;
				TB_ComPrice.Text = hotkeymanager.IfExistKeyName("ComPrice").Key;
				TB_ComNumber.Text = hotkeymanager.IfExistKeyName("ComNumber").Key;
				TB_DirectCol.Text = hotkeymanager.IfExistKeyName("DirectCol").Key;
				TB_QuickWechatPay.Text = hotkeymanager.IfExistKeyName("QuickWechatPay").Key;
				TB_GoToComMan.Text = hotkeymanager.IfExistKeyName("GoToComMan").Key;
				TB_GoToTransMan.Text = hotkeymanager.IfExistKeyName("GoToTransMan").Key;
				TB_GoToTobaccoLogistics.Text = hotkeymanager.IfExistKeyName("GoToTobaccoLogistics").Key;
				TB_GoToTobaccoProduct.Text = hotkeymanager.IfExistKeyName("GoToTobaccoProduct").Key;
				TB_DiscountPrice.Text = hotkeymanager.IfExistKeyName("DiscountPrice").Key;
				TB_HangList.Text = hotkeymanager.IfExistKeyName("HangList").Key;
				TB_TakeList.Text = hotkeymanager.IfExistKeyName("TakeList").Key;
				TB_SwToBigCom.Text = hotkeymanager.IfExistKeyName("SwToBigCom").Key;
				TB_SwToSmallCom.Text = hotkeymanager.IfExistKeyName("SwToSmallCom").Key;
			}
			catch (Exception ex)
			{
				// Any failure while filling the boxes is logged with its message, and the
				// constructor stops early without filling the remaining boxes.
				LogHelper.WriteError("SetLocalHotKey_Form 初始化失败,错误信息", ex.Message);
				Close();
				return;
			}
		}

		/// <summary>
		/// All KeyDown handlers follow one pattern. The boxes are ReadOnly, so a key press never
		/// inserts characters; the handler overwrites the whole text with the string built from the
		/// pressed key and its modifiers.
		/// </summary>
		private void TB_GoToComMan_KeyDown(object sender, KeyEventArgs e)
		{
			TB_GoToComMan.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_GoToComMan);
		}

		/// <summary>
		/// Gives the box focus and puts the caret after the last character with nothing selected,
		/// so the box shows the just-captured key without highlighting it.
		/// </summary>
		private void SetTextBoxFocus(TextBox textbox)
		{
			textbox.Focus();
			textbox.Select(textbox.Text.Length, 0);
		}

		/// <summary>
		/// Hides the Save and Cancel buttons and the two hint labels.
		/// </summary>
		private void hidemenu()
		{
			BT_SaveHotKey.Hide();
			BT_Cancel.Hide();
			label1.Hide();
			label2.Hide();
		}

		/// <summary>
		/// Wired to TB_GoToTobaccoLogistics in InitializeComponent, even though the handler name
		/// does not match the box name.
		/// </summary>
		private void TB_GoToLogiMan_KeyDown(object sender, KeyEventArgs e)
		{
			TB_GoToTobaccoLogistics.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_GoToTobaccoLogistics);
		}

		/// <summary>
		/// Wired to TB_GoToTobaccoProduct in InitializeComponent, even though the handler name does
		/// not match the box name.
		/// </summary>
		private void TB_GoToOnlinMan_KeyDown(object sender, KeyEventArgs e)
		{
			TB_GoToTobaccoProduct.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_GoToTobaccoProduct);
		}

		private void TB_GoToTransMan_KeyDown(object sender, KeyEventArgs e)
		{
			TB_GoToTransMan.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_GoToTransMan);
		}

		private void TB_DeleteRow_KeyDown(object sender, KeyEventArgs e)
		{
			TB_DeleteRow.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_DeleteRow);
		}

		private void TB_Reset_KeyDown(object sender, KeyEventArgs e)
		{
			TB_Reset.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_Reset);
		}

		private void TB_ChooseUpRow_KeyDown(object sender, KeyEventArgs e)
		{
			TB_ChooseUpRow.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_ChooseUpRow);
		}

		private void TB_ChooseDownRow_KeyDown(object sender, KeyEventArgs e)
		{
			TB_ChooseDownRow.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_ChooseDownRow);
		}

		private void TB_ComCost_KeyDown(object sender, KeyEventArgs e)
		{
			TB_ComCost.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_ComCost);
		}

		private void TB_ComPrice_KeyDown(object sender, KeyEventArgs e)
		{
			TB_ComPrice.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_ComPrice);
		}

		private void TB_ComNumber_KeyDown(object sender, KeyEventArgs e)
		{
			TB_ComNumber.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_ComNumber);
		}

		private void TB_DirectCol_KeyDown(object sender, KeyEventArgs e)
		{
			TB_DirectCol.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_DirectCol);
		}

		private void TB_QuickWechatPay_KeyDown(object sender, KeyEventArgs e)
		{
			TB_QuickWechatPay.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_QuickWechatPay);
		}

		private void TB_DiscountPrice_KeyDown(object sender, KeyEventArgs e)
		{
			TB_DiscountPrice.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_DiscountPrice);
		}

		private void TB_HangList_KeyDown(object sender, KeyEventArgs e)
		{
			TB_HangList.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_HangList);
		}

		private void TB_TakeList_KeyDown(object sender, KeyEventArgs e)
		{
			TB_TakeList.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_TakeList);
		}

		private void TB_SwToBigCom_KeyDown(object sender, KeyEventArgs e)
		{
			TB_SwToBigCom.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_SwToBigCom);
		}

		private void TB_SwToSmallCom_KeyDown(object sender, KeyEventArgs e)
		{
			TB_SwToSmallCom.Text = HotKey.HotKeyHelper.GetStringKeyValue(e);
			SetTextBoxFocus(TB_SwToSmallCom);
		}

		/// <summary>
		/// Returns true only when all eighteen boxes pass. Each action goes through three steps in
		/// a fixed order: a format check on the trimmed text, a lookup for the same key among the
		/// actions already accepted in this pass, and then AddHotKey. The first failure shows a
		/// modal message, moves focus to the bad box and returns false, leaving the manager holding
		/// only the actions accepted before it.
		/// </summary>
		private bool InputCheck()
		{
			// Starting from an empty manager means a key is compared only with keys from the
			// boxes, not with the old cached set. Any key that was changed is therefore not
			// reported as clashing with its own previous value.
			hotkeymanager = new HotKey.HotKeyManager();
			// A box fails when StringCheckChar returns false for its trimmed text with the
			// argument "16"; the same argument is used for every action.
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_DeleteRow.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("删除交易信息热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_DeleteRow.Focus();
				return false;
			}
			// A non-null result means an earlier action in this pass already uses the key. Its
			// KeyExplain, which is that action's label text, is shown in the message. For example,
			// if DeleteRow and TakeList are given the same key, DeleteRow is accepted first, and
			// the TakeList check then names the DeleteRow label.
			HotKey.HotKey deleteRowClash = hotkeymanager.IfExistKeyValue(TB_DeleteRow.Text.Trim());
			if (deleteRowClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("删除交易信息热键和{0}热键重复，请重新输入！", deleteRowClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_DeleteRow.Focus();
				return false;
			}
			// The third argument, the label text, becomes the entry's KeyExplain. Duplicate
			// messages and the saved KeyDesc both come from it, so changing a label's text changes
			// both.
			hotkeymanager.AddHotKey("DeleteRow", TB_DeleteRow.Text.Trim(), LB_DeleteRow.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_Reset.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("重置交易信息热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_Reset.Focus();
				return false;
			}
			HotKey.HotKey resetClash = hotkeymanager.IfExistKeyValue(TB_Reset.Text.Trim());
			if (resetClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("重置交易信息热键和{0}热键重复，请重新输入！", resetClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_Reset.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("Reset", TB_Reset.Text.Trim(), LB_Reset.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_ChooseUpRow.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("上一行热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_ChooseUpRow.Focus();
				return false;
			}
			HotKey.HotKey chooseUpRowClash = hotkeymanager.IfExistKeyValue(TB_ChooseUpRow.Text.Trim());
			if (chooseUpRowClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("上一行热键和{0}热键重复，请重新输入！", chooseUpRowClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_ChooseUpRow.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("ChooseUpRow", TB_ChooseUpRow.Text.Trim(), LB_ChooseUpRow.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_ChooseDownRow.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("下一行热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_ChooseDownRow.Focus();
				return false;
			}
			HotKey.HotKey chooseDownRowClash = hotkeymanager.IfExistKeyValue(TB_ChooseDownRow.Text.Trim());
			if (chooseDownRowClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("下一行热键和{0}热键重复，请重新输入！", chooseDownRowClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_ChooseDownRow.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("ChooseDownRow", TB_ChooseDownRow.Text.Trim(), LB_ChooseDownRow.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_ComCost.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("商品成本热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_ComCost.Focus();
				return false;
			}
			HotKey.HotKey comCostClash = hotkeymanager.IfExistKeyValue(TB_ComCost.Text.Trim());
			if (comCostClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("商品成本热键和{0}热键重复，请重新输入！", comCostClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_ComCost.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("ComCost", TB_ComCost.Text.Trim(), LB_ComCost.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_ComPrice.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("商品售价热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_ComPrice.Focus();
				return false;
			}
			HotKey.HotKey comPriceClash = hotkeymanager.IfExistKeyValue(TB_ComPrice.Text.Trim());
			if (comPriceClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("商品售价热键和{0}热键重复，请重新输入！", comPriceClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_ComPrice.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("ComPrice", TB_ComPrice.Text.Trim(), LB_ComPrice.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_ComNumber.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("购买数量热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_ComNumber.Focus();
				return false;
			}
			HotKey.HotKey comNumberClash = hotkeymanager.IfExistKeyValue(TB_ComNumber.Text.Trim());
			if (comNumberClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("购买数量热键和{0}热键重复，请重新输入！", comNumberClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_ComNumber.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("ComNumber", TB_ComNumber.Text.Trim(), LB_ComNumber.Text);
			// From here the check order differs from the order in which the constructor fills the
			// boxes: QuickWechatPay is checked before DirectCol. This only affects which box is
			// blamed when the two share a key.
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_QuickWechatPay.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("快速微信支付热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_QuickWechatPay.Focus();
				return false;
			}
			HotKey.HotKey quickWechatPayClash = hotkeymanager.IfExistKeyValue(TB_QuickWechatPay.Text.Trim());
			if (quickWechatPayClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("快速微信支付热键和{0}热键重复，请重新输入！", quickWechatPayClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_QuickWechatPay.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("QuickWechatPay", TB_QuickWechatPay.Text.Trim(), LB_QuickWechatPay.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_DirectCol.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("直接收款热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_DirectCol.Focus();
				return false;
			}
			HotKey.HotKey directColClash = hotkeymanager.IfExistKeyValue(TB_DirectCol.Text.Trim());
			if (directColClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("直接收款热键和{0}热键重复，请重新输入！", directColClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_DirectCol.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("DirectCol", TB_DirectCol.Text.Trim(), LB_DirectCol.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_GoToComMan.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("商品管理热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_GoToComMan.Focus();
				return false;
			}
			HotKey.HotKey goToComManClash = hotkeymanager.IfExistKeyValue(TB_GoToComMan.Text.Trim());
			if (goToComManClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("商品管理热键和{0}热键重复，请重新输入！", goToComManClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_GoToComMan.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("GoToComMan", TB_GoToComMan.Text.Trim(), LB_GoToComMan.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_GoToTransMan.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("交易管理热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_GoToTransMan.Focus();
				return false;
			}
			HotKey.HotKey goToTransManClash = hotkeymanager.IfExistKeyValue(TB_GoToTransMan.Text.Trim());
			if (goToTransManClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("交易管理热键和{0}热键重复，请重新输入！", goToTransManClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_GoToTransMan.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("GoToTransMan", TB_GoToTransMan.Text.Trim(), LB_GoToTransMan.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_GoToTobaccoLogistics.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("物流进货热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_GoToTobaccoLogistics.Focus();
				return false;
			}
			HotKey.HotKey goToTobaccoLogisticsClash = hotkeymanager.IfExistKeyValue(TB_GoToTobaccoLogistics.Text.Trim());
			if (goToTobaccoLogisticsClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("物流进货热键和{0}热键重复，请重新输入！", goToTobaccoLogisticsClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_GoToTobaccoLogistics.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("GoToTobaccoLogistics", TB_GoToTobaccoLogistics.Text.Trim(), LB_GoToTobaccoLogistics.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_GoToTobaccoProduct.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("商品拆分热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_GoToTobaccoProduct.Focus();
				return false;
			}
			HotKey.HotKey goToTobaccoProductClash = hotkeymanager.IfExistKeyValue(TB_GoToTobaccoProduct.Text.Trim());
			if (goToTobaccoProductClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("商品拆分热键和{0}热键重复，请重新输入！", goToTobaccoProductClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_GoToTobaccoProduct.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("GoToTobaccoProduct", TB_GoToTobaccoProduct.Text.Trim(), LB_GoToTobaccoProduct.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_DiscountPrice.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("优惠立减热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_DiscountPrice.Focus();
				return false;
			}
			HotKey.HotKey discountPriceClash = hotkeymanager.IfExistKeyValue(TB_DiscountPrice.Text.Trim());
			if (discountPriceClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("优惠立减热键和{0}热键重复，请重新输入！", discountPriceClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_DiscountPrice.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("DiscountPrice", TB_DiscountPrice.Text.Trim(), LB_DiscountPrice.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_HangList.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("挂单热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_HangList.Focus();
				return false;
			}
			HotKey.HotKey hangListClash = hotkeymanager.IfExistKeyValue(TB_HangList.Text.Trim());
			if (hangListClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("挂单热键和{0}热键重复，请重新输入！", hangListClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_HangList.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("HangList", TB_HangList.Text.Trim(), LB_HangList.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_TakeList.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("取单热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_TakeList.Focus();
				return false;
			}
			HotKey.HotKey takeListClash = hotkeymanager.IfExistKeyValue(TB_TakeList.Text.Trim());
			if (takeListClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("取单热键和{0}热键重复，请重新输入！", takeListClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_TakeList.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("TakeList", TB_TakeList.Text.Trim(), LB_TakeList.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_SwToBigCom.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("切换为大件商品热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_SwToBigCom.Focus();
				return false;
			}
			HotKey.HotKey swToBigComClash = hotkeymanager.IfExistKeyValue(TB_SwToBigCom.Text.Trim());
			if (swToBigComClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("切换为大件商品热键和{0}热键重复，请重新输入！", swToBigComClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_SwToBigCom.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("SwToBigCom", TB_SwToBigCom.Text.Trim(), LB_SwToBigCom.Text);
			if (!Utilities.PublicStringHelper.StringCheckChar(TB_SwToSmallCom.Text.Trim(), "16"))
			{
				SmallMessage_Form frm = new SmallMessage_Form("切换为小件商品热键不正确，请重新输入！");
				frm.ShowDialog();
				frm.Dispose();
				TB_SwToSmallCom.Focus();
				return false;
			}
			HotKey.HotKey swToSmallComClash = hotkeymanager.IfExistKeyValue(TB_SwToSmallCom.Text.Trim());
			if (swToSmallComClash != null)
			{
				SmallMessage_Form frm = new SmallMessage_Form(string.Format("切换为小件商品热键和{0}热键重复，请重新输入！", swToSmallComClash.KeyExplain));
				frm.ShowDialog();
				frm.Dispose();
				TB_SwToSmallCom.Focus();
				return false;
			}
			hotkeymanager.AddHotKey("SwToSmallCom", TB_SwToSmallCom.Text.Trim(), LB_SwToSmallCom.Text);
			// At this point the manager holds all eighteen actions, in check order, which is the
			// list BT_SaveHotKey_Click writes out.
			return true;
		}

		/// <summary>
		/// Closes without writing anything, so the cache and the store keep their previous keys.
		/// </summary>
		private void BT_Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The store is written only after InputCheck passes, and the cache and the main form are
		/// updated only after the write reports success. A failed write therefore leaves the
		/// running program and the store on the old keys.
		/// </summary>
		private void BT_SaveHotKey_Click(object sender, EventArgs e)
		{
			if (!InputCheck())
			{
				return;
			}
			ClientBusinessBLL.ClientBLLBaseOp clientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
			List<HotKeyTable> list = new List<HotKeyTable>();
			// Copies each accepted entry into a table row, preserving the order the entries were
			// added in InputCheck.
			for (int i = 0; i < hotkeymanager.List_HotKey.Count; i++)
			{
				HotKeyTable hotKeyTable = new HotKeyTable();
				hotKeyTable.KeyName = hotkeymanager.List_HotKey[i].KeyName;
				hotKeyTable.KeyValue = hotkeymanager.List_HotKey[i].Key;
				// Every row written from this dialog gets the same KeyType value, "1".
				hotKeyTable.KeyType = "1";
				hotKeyTable.KeyDesc = "";
				// KeyDesc defaults to an empty string and is replaced only when KeyExplain has
				// text, so a null explanation is stored as an empty string.
				if (!string.IsNullOrEmpty(hotkeymanager.List_HotKey[i].KeyExplain))
				{
					hotKeyTable.KeyDesc = hotkeymanager.List_HotKey[i].KeyExplain;
				}
				list.Add(hotKeyTable);
			}
			// The whole list goes to UpdateHotKeyTable in one call, and its boolean result alone
			// decides which branch runs.
			bool flag = clientBLLBaseOp.UpdateHotKeyTable(list);
			clientBLLBaseOp = null;
			if (flag)
			{
				// The cache must be updated before SetHotKeyPrompt, so the hints on the main form
				// are built from the new keys.
				GlobalVar.Instance.SetCacheHotKey(hotkeymanager.List_HotKey);
				form1.SetHotKeyPrompt();
				Close();
			}
			else
			{
				// On failure the dialog stays open with the boxes unchanged, so the user can press
				// Save again.
				SmallMessage_Form frm = new SmallMessage_Form("热键设置失败，请重试！");
				frm.ShowDialog();
				frm.Dispose();
			}
		}

		/// <summary>
		/// Runs after the constructor has filled the boxes, so the focus and caret placement below
		/// act on the loaded key text.
		/// </summary>
		private void SetLocalHotKey_Form_Load(object sender, EventArgs e)
		{
			// Centers the form on the primary screen using integer division. For example, with a
			// screen 1080 pixels high and a form 600 pixels high, Top is 540 - 300 = 240.
			base.Top = Screen.PrimaryScreen.Bounds.Height / 2 - base.Height / 2;
			base.Left = Screen.PrimaryScreen.Bounds.Width / 2 - base.Width / 2;
			// Colours are applied here rather than in the designer code, because the theme is read
			// from the global setting each time the form loads.
			SetInterfaceStyle();
			// Puts the cursor in the first box so the user can start capturing a key right away.
			SetTextBoxFocus(TB_DeleteRow);
		}

		/// <summary>
		/// Picks a theme from the global setting: "1" gives black backgrounds, "2" gives blue, and
		/// any other value returns early and keeps the designer colours.
		/// </summary>
		private void SetInterfaceStyle()
		{
			string interfacestyletype = GlobalVar.Instance.interfacestyletype;
			// The nested test returns only when the value is neither "1" nor "2". A value of "2"
			// skips both the return and the else block, so execution continues to the blue
			// settings after it.
			if (!(interfacestyletype == "1"))
			{
				if (!(interfacestyletype == "2"))
				{
					return;
				}
			}
			else
			{
				// Dark theme: white text on black for the form, its title-bar boxes, every label,
				// text box and button. The return at the end keeps the blue settings below from
				// being applied as well.
				BackColor = Color.Black;
				base.TitleColor = Color.White;
				base.CloseBoxBackColor = Color.Black;
				base.CloseBoxForeColor = Color.White;
				base.MaxiBoxBackColor = Color.Black;
				base.MaxiBoxForeColor = Color.White;
				base.MiniBoxBackColor = Color.Black;
				base.MiniBoxForeColor = Color.White;
				label1.ForeColor = Color.White;
				label2.ForeColor = Color.White;
				LB_DeleteRow.ForeColor = Color.White;
				LB_Reset.ForeColor = Color.White;
				LB_ChooseUpRow.ForeColor = Color.White;
				LB_ChooseDownRow.ForeColor = Color.White;
				LB_ComCost.ForeColor = Color.White;
				LB_ComPrice.ForeColor = Color.White;
				LB_ComNumber.ForeColor = Color.White;
				LB_DirectCol.ForeColor = Color.White;
				LB_QuickWechatPay.ForeColor = Color.White;
				LB_GoToComMan.ForeColor = Color.White;
				LB_GoToTransMan.ForeColor = Color.White;
				LB_GoToTobaccoLogistics.ForeColor = Color.White;
				LB_GoToTobaccoProduct.ForeColor = Color.White;
				LB_DiscountPrice.ForeColor = Color.White;
				LB_HangList.ForeColor = Color.White;
				LB_TakeList.ForeColor = Color.White;
				LB_SwToBigCom.ForeColor = Color.White;
				LB_SwToSmallCom.ForeColor = Color.White;
				TB_DeleteRow.ForeColor = Color.White;
				TB_DeleteRow.BackColor = Color.Black;
				TB_Reset.ForeColor = Color.White;
				TB_Reset.BackColor = Color.Black;
				TB_ChooseUpRow.ForeColor = Color.White;
				TB_ChooseUpRow.BackColor = Color.Black;
				TB_ChooseDownRow.ForeColor = Color.White;
				TB_ChooseDownRow.BackColor = Color.Black;
				TB_ComCost.ForeColor = Color.White;
				TB_ComCost.BackColor = Color.Black;
				TB_ComPrice.ForeColor = Color.White;
				TB_ComPrice.BackColor = Color.Black;
				TB_ComNumber.ForeColor = Color.White;
				TB_ComNumber.BackColor = Color.Black;
				TB_DirectCol.ForeColor = Color.White;
				TB_DirectCol.BackColor = Color.Black;
				TB_QuickWechatPay.ForeColor = Color.White;
				TB_QuickWechatPay.BackColor = Color.Black;
				TB_GoToComMan.ForeColor = Color.White;
				TB_GoToComMan.BackColor = Color.Black;
				TB_GoToTransMan.ForeColor = Color.White;
				TB_GoToTransMan.BackColor = Color.Black;
				TB_GoToTobaccoLogistics.ForeColor = Color.White;
				TB_GoToTobaccoLogistics.BackColor = Color.Black;
				TB_GoToTobaccoProduct.ForeColor = Color.White;
				TB_GoToTobaccoProduct.BackColor = Color.Black;
				TB_DiscountPrice.ForeColor = Color.White;
				TB_DiscountPrice.BackColor = Color.Black;
				TB_HangList.ForeColor = Color.White;
				TB_HangList.BackColor = Color.Black;
				TB_TakeList.ForeColor = Color.White;
				TB_TakeList.BackColor = Color.Black;
				TB_SwToBigCom.ForeColor = Color.White;
				TB_SwToBigCom.BackColor = Color.Black;
				TB_SwToSmallCom.ForeColor = Color.White;
				TB_SwToSmallCom.BackColor = Color.Black;
				BT_SaveHotKey.BackColor = Color.Black;
				BT_SaveHotKey.ForeColor = Color.White;
				BT_Cancel.BackColor = Color.Black;
				BT_Cancel.ForeColor = Color.White;
				return;
			}
			// Blue theme, reached only when the setting is "2"; it sets the same controls as the
			// dark theme, with blue in place of black.
			BackColor = Color.Blue;
			base.TitleColor = Color.White;
			base.CloseBoxBackColor = Color.Blue;
			base.CloseBoxForeColor = Color.White;
			base.MaxiBoxBackColor = Color.Blue;
			base.MaxiBoxForeColor = Color.White;
			base.MiniBoxBackColor = Color.Blue;
			base.MiniBoxForeColor = Color.White;
			label1.ForeColor = Color.White;
			label2.ForeColor = Color.White;
			LB_DeleteRow.ForeColor = Color.White;
			LB_Reset.ForeColor = Color.White;
			LB_ChooseUpRow.ForeColor = Color.White;
			LB_ChooseDownRow.ForeColor = Color.White;
			LB_ComCost.ForeColor = Color.White;
			LB_ComPrice.ForeColor = Color.White;
			LB_ComNumber.ForeColor = Color.White;
			LB_DirectCol.ForeColor = Color.White;
			LB_QuickWechatPay.ForeColor = Color.White;
			LB_GoToComMan.ForeColor = Color.White;
			LB_GoToTransMan.ForeColor = Color.White;
			LB_GoToTobaccoLogistics.ForeColor = Color.White;
			LB_GoToTobaccoProduct.ForeColor = Color.White;
			LB_DiscountPrice.ForeColor = Color.White;
			LB_HangList.ForeColor = Color.White;
			LB_TakeList.ForeColor = Color.White;
			LB_SwToBigCom.ForeColor = Color.White;
			LB_SwToSmallCom.ForeColor = Color.White;
			TB_DeleteRow.ForeColor = Color.White;
			TB_DeleteRow.BackColor = Color.Blue;
			TB_Reset.ForeColor = Color.White;
			TB_Reset.BackColor = Color.Blue;
			TB_ChooseUpRow.ForeColor = Color.White;
			TB_ChooseUpRow.BackColor = Color.Blue;
			TB_ChooseDownRow.ForeColor = Color.White;
			TB_ChooseDownRow.BackColor = Color.Blue;
			TB_ComCost.ForeColor = Color.White;
			TB_ComCost.BackColor = Color.Blue;
			TB_ComPrice.ForeColor = Color.White;
			TB_ComPrice.BackColor = Color.Blue;
			TB_ComNumber.ForeColor = Color.White;
			TB_ComNumber.BackColor = Color.Blue;
			TB_DirectCol.ForeColor = Color.White;
			TB_DirectCol.BackColor = Color.Blue;
			TB_QuickWechatPay.ForeColor = Color.White;
			TB_QuickWechatPay.BackColor = Color.Blue;
			TB_GoToComMan.ForeColor = Color.White;
			TB_GoToComMan.BackColor = Color.Blue;
			TB_GoToTransMan.ForeColor = Color.White;
			TB_GoToTransMan.BackColor = Color.Blue;
			TB_GoToTobaccoLogistics.ForeColor = Color.White;
			TB_GoToTobaccoLogistics.BackColor = Color.Blue;
			TB_GoToTobaccoProduct.ForeColor = Color.White;
			TB_GoToTobaccoProduct.BackColor = Color.Blue;
			TB_DiscountPrice.ForeColor = Color.White;
			TB_DiscountPrice.BackColor = Color.Blue;
			TB_HangList.ForeColor = Color.White;
			TB_HangList.BackColor = Color.Blue;
			TB_TakeList.ForeColor = Color.White;
			TB_TakeList.BackColor = Color.Blue;
			TB_SwToBigCom.ForeColor = Color.White;
			TB_SwToBigCom.BackColor = Color.Blue;
			TB_SwToSmallCom.ForeColor = Color.White;
			TB_SwToSmallCom.BackColor = Color.Blue;
			BT_SaveHotKey.BackColor = Color.Blue;
			BT_SaveHotKey.ForeColor = Color.White;
			BT_Cancel.BackColor = Color.Blue;
			BT_Cancel.ForeColor = Color.White;
		}

		/// <summary>
		/// Disposes the designer container when it exists, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. Every key box is ReadOnly and has its own KeyDown handler. Each
		/// SetChildIndex call moves a control to index 0, so the last one moved, BT_SaveHotKey,
		/// ends up first in the Controls collection. Scaling is based on 120 DPI.
		/// </summary>
		private void InitializeComponent()
		{
			this.TB_DeleteRow = new System.Windows.Forms.TextBox();
			this.LB_DeleteRow = new System.Windows.Forms.Label();
			this.TB_Reset = new System.Windows.Forms.TextBox();
			this.LB_Reset = new System.Windows.Forms.Label();
			this.TB_ChooseUpRow = new System.Windows.Forms.TextBox();
			this.LB_ChooseUpRow = new System.Windows.Forms.Label();
			this.LB_ChooseDownRow = new System.Windows.Forms.Label();
			this.TB_ChooseDownRow = new System.Windows.Forms.TextBox();
			this.LB_ComCost = new System.Windows.Forms.Label();
			this.TB_ComCost = new System.Windows.Forms.TextBox();
			this.TB_ComPrice = new System.Windows.Forms.TextBox();
			this.LB_ComPrice = new System.Windows.Forms.Label();
			this.TB_ComNumber = new System.Windows.Forms.TextBox();
			this.LB_ComNumber = new System.Windows.Forms.Label();
			this.BT_SaveHotKey = new System.Windows.Forms.Button();
			this.BT_Cancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.LB_ShopID = new System.Windows.Forms.Label();
			this.LB_UserLoginName = new System.Windows.Forms.Label();
			this.LB_AccountID = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.LB_DirectCol = new System.Windows.Forms.Label();
			this.TB_DirectCol = new System.Windows.Forms.TextBox();
			this.LB_QuickWechatPay = new System.Windows.Forms.Label();
			this.TB_QuickWechatPay = new System.Windows.Forms.TextBox();
			this.LB_GoToTransMan = new System.Windows.Forms.Label();
			this.TB_GoToTransMan = new System.Windows.Forms.TextBox();
			this.LB_GoToComMan = new System.Windows.Forms.Label();
			this.TB_GoToComMan = new System.Windows.Forms.TextBox();
			this.LB_GoToTobaccoLogistics = new System.Windows.Forms.Label();
			this.TB_GoToTobaccoLogistics = new System.Windows.Forms.TextBox();
			this.LB_GoToTobaccoProduct = new System.Windows.Forms.Label();
			this.TB_GoToTobaccoProduct = new System.Windows.Forms.TextBox();
			this.LB_DiscountPrice = new System.Windows.Forms.Label();
			this.TB_DiscountPrice = new System.Windows.Forms.TextBox();
			this.LB_HangList = new System.Windows.Forms.Label();
			this.TB_HangList = new System.Windows.Forms.TextBox();
			this.LB_TakeList = new System.Windows.Forms.Label();
			this.TB_TakeList = new System.Windows.Forms.TextBox();
			this.LB_SwToSmallCom = new System.Windows.Forms.Label();
			this.TB_SwToSmallCom = new System.Windows.Forms.TextBox();
			this.LB_SwToBigCom = new System.Windows.Forms.Label();
			this.TB_SwToBigCom = new System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.TB_DeleteRow.Location = new System.Drawing.Point(177, 52);
			this.TB_DeleteRow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_DeleteRow.Name = "TB_DeleteRow";
			this.TB_DeleteRow.ReadOnly = true;
			this.TB_DeleteRow.Size = new System.Drawing.Size(167, 34);
			this.TB_DeleteRow.TabIndex = 7;
			this.TB_DeleteRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_DeleteRow.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_DeleteRow_KeyDown);
			this.LB_DeleteRow.AutoSize = true;
			this.LB_DeleteRow.Location = new System.Drawing.Point(23, 55);
			this.LB_DeleteRow.Name = "LB_DeleteRow";
			this.LB_DeleteRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_DeleteRow.Size = new System.Drawing.Size(132, 27);
			this.LB_DeleteRow.TabIndex = 8;
			this.LB_DeleteRow.Text = "删除交易信息";
			this.TB_Reset.Location = new System.Drawing.Point(177, 92);
			this.TB_Reset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_Reset.Name = "TB_Reset";
			this.TB_Reset.ReadOnly = true;
			this.TB_Reset.Size = new System.Drawing.Size(167, 34);
			this.TB_Reset.TabIndex = 9;
			this.TB_Reset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_Reset.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_Reset_KeyDown);
			this.LB_Reset.AutoSize = true;
			this.LB_Reset.Location = new System.Drawing.Point(23, 95);
			this.LB_Reset.Name = "LB_Reset";
			this.LB_Reset.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_Reset.Size = new System.Drawing.Size(132, 27);
			this.LB_Reset.TabIndex = 10;
			this.LB_Reset.Text = "重置交易信息";
			this.TB_ChooseUpRow.Location = new System.Drawing.Point(177, 132);
			this.TB_ChooseUpRow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_ChooseUpRow.Name = "TB_ChooseUpRow";
			this.TB_ChooseUpRow.ReadOnly = true;
			this.TB_ChooseUpRow.Size = new System.Drawing.Size(167, 34);
			this.TB_ChooseUpRow.TabIndex = 11;
			this.TB_ChooseUpRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_ChooseUpRow.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_ChooseUpRow_KeyDown);
			this.LB_ChooseUpRow.AutoSize = true;
			this.LB_ChooseUpRow.Location = new System.Drawing.Point(83, 135);
			this.LB_ChooseUpRow.Name = "LB_ChooseUpRow";
			this.LB_ChooseUpRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_ChooseUpRow.Size = new System.Drawing.Size(72, 27);
			this.LB_ChooseUpRow.TabIndex = 12;
			this.LB_ChooseUpRow.Text = "上一行";
			this.LB_ChooseDownRow.AutoSize = true;
			this.LB_ChooseDownRow.Location = new System.Drawing.Point(83, 175);
			this.LB_ChooseDownRow.Name = "LB_ChooseDownRow";
			this.LB_ChooseDownRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_ChooseDownRow.Size = new System.Drawing.Size(72, 27);
			this.LB_ChooseDownRow.TabIndex = 14;
			this.LB_ChooseDownRow.Text = "下一行";
			this.TB_ChooseDownRow.Location = new System.Drawing.Point(177, 172);
			this.TB_ChooseDownRow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_ChooseDownRow.Name = "TB_ChooseDownRow";
			this.TB_ChooseDownRow.ReadOnly = true;
			this.TB_ChooseDownRow.Size = new System.Drawing.Size(167, 34);
			this.TB_ChooseDownRow.TabIndex = 13;
			this.TB_ChooseDownRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_ChooseDownRow.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_ChooseDownRow_KeyDown);
			this.LB_ComCost.AutoSize = true;
			this.LB_ComCost.Location = new System.Drawing.Point(63, 215);
			this.LB_ComCost.Name = "LB_ComCost";
			this.LB_ComCost.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_ComCost.Size = new System.Drawing.Size(92, 27);
			this.LB_ComCost.TabIndex = 16;
			this.LB_ComCost.Text = "商品成本";
			this.TB_ComCost.Location = new System.Drawing.Point(177, 212);
			this.TB_ComCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_ComCost.Name = "TB_ComCost";
			this.TB_ComCost.ReadOnly = true;
			this.TB_ComCost.Size = new System.Drawing.Size(167, 34);
			this.TB_ComCost.TabIndex = 15;
			this.TB_ComCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_ComCost.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_ComCost_KeyDown);
			this.TB_ComPrice.Location = new System.Drawing.Point(177, 252);
			this.TB_ComPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_ComPrice.Name = "TB_ComPrice";
			this.TB_ComPrice.ReadOnly = true;
			this.TB_ComPrice.Size = new System.Drawing.Size(167, 34);
			this.TB_ComPrice.TabIndex = 17;
			this.TB_ComPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_ComPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_ComPrice_KeyDown);
			this.LB_ComPrice.AutoSize = true;
			this.LB_ComPrice.Location = new System.Drawing.Point(63, 255);
			this.LB_ComPrice.Name = "LB_ComPrice";
			this.LB_ComPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_ComPrice.Size = new System.Drawing.Size(92, 27);
			this.LB_ComPrice.TabIndex = 18;
			this.LB_ComPrice.Text = "商品售价";
			this.TB_ComNumber.Location = new System.Drawing.Point(177, 292);
			this.TB_ComNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_ComNumber.Name = "TB_ComNumber";
			this.TB_ComNumber.ReadOnly = true;
			this.TB_ComNumber.Size = new System.Drawing.Size(167, 34);
			this.TB_ComNumber.TabIndex = 19;
			this.TB_ComNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_ComNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_ComNumber_KeyDown);
			this.LB_ComNumber.AutoSize = true;
			this.LB_ComNumber.Location = new System.Drawing.Point(63, 295);
			this.LB_ComNumber.Name = "LB_ComNumber";
			this.LB_ComNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_ComNumber.Size = new System.Drawing.Size(92, 27);
			this.LB_ComNumber.TabIndex = 20;
			this.LB_ComNumber.Text = "购买数量";
			this.BT_SaveHotKey.BackColor = System.Drawing.Color.FromArgb(0, 153, 204);
			this.BT_SaveHotKey.BackgroundImage = WindowsFormsUI2.Properties.Resources.确定;
			this.BT_SaveHotKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_SaveHotKey.FlatAppearance.BorderSize = 0;
			this.BT_SaveHotKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_SaveHotKey.ForeColor = System.Drawing.Color.White;
			this.BT_SaveHotKey.Location = new System.Drawing.Point(90, 425);
			this.BT_SaveHotKey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BT_SaveHotKey.Name = "BT_SaveHotKey";
			this.BT_SaveHotKey.Size = new System.Drawing.Size(126, 47);
			this.BT_SaveHotKey.TabIndex = 23;
			this.BT_SaveHotKey.UseVisualStyleBackColor = false;
			this.BT_SaveHotKey.Click += new System.EventHandler(BT_SaveHotKey_Click);
			this.BT_Cancel.BackColor = System.Drawing.Color.FromArgb(166, 159, 135);
			this.BT_Cancel.BackgroundImage = WindowsFormsUI2.Properties.Resources.取消;
			this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_Cancel.FlatAppearance.BorderSize = 0;
			this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_Cancel.ForeColor = System.Drawing.Color.White;
			this.BT_Cancel.Location = new System.Drawing.Point(235, 425);
			this.BT_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
			this.BT_Cancel.TabIndex = 24;
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Cancel.Click += new System.EventHandler(BT_Cancel_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(391, 431);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(272, 27);
			this.label1.TabIndex = 25;
			this.label1.Text = "请确保没有出现重复的快捷键";
			this.LB_ShopID.AutoSize = true;
			this.LB_ShopID.Location = new System.Drawing.Point(9, 465);
			this.LB_ShopID.Name = "LB_ShopID";
			this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
			this.LB_ShopID.TabIndex = 32;
			this.LB_ShopID.Text = "shopid";
			this.LB_ShopID.Visible = false;
			this.LB_UserLoginName.AutoSize = true;
			this.LB_UserLoginName.Location = new System.Drawing.Point(9, 450);
			this.LB_UserLoginName.Name = "LB_UserLoginName";
			this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
			this.LB_UserLoginName.TabIndex = 31;
			this.LB_UserLoginName.Text = "userloginname";
			this.LB_UserLoginName.Visible = false;
			this.LB_AccountID.AutoSize = true;
			this.LB_AccountID.Location = new System.Drawing.Point(9, 435);
			this.LB_AccountID.Name = "LB_AccountID";
			this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
			this.LB_AccountID.TabIndex = 30;
			this.LB_AccountID.Text = "accountid";
			this.LB_AccountID.Visible = false;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(391, 467);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(454, 27);
			this.label2.TabIndex = 33;
			this.label2.Text = "最好不要使用单一的Ctrl、Alt、Shift等键作为热键";
			this.LB_DirectCol.AutoSize = true;
			this.LB_DirectCol.Location = new System.Drawing.Point(496, 215);
			this.LB_DirectCol.Name = "LB_DirectCol";
			this.LB_DirectCol.Size = new System.Drawing.Size(92, 27);
			this.LB_DirectCol.TabIndex = 35;
			this.LB_DirectCol.Text = "直接收款";
			this.TB_DirectCol.Location = new System.Drawing.Point(607, 212);
			this.TB_DirectCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_DirectCol.Name = "TB_DirectCol";
			this.TB_DirectCol.ReadOnly = true;
			this.TB_DirectCol.Size = new System.Drawing.Size(167, 34);
			this.TB_DirectCol.TabIndex = 34;
			this.TB_DirectCol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_DirectCol.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_DirectCol_KeyDown);
			this.LB_QuickWechatPay.AutoSize = true;
			this.LB_QuickWechatPay.Location = new System.Drawing.Point(23, 335);
			this.LB_QuickWechatPay.Name = "LB_QuickWechatPay";
			this.LB_QuickWechatPay.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_QuickWechatPay.Size = new System.Drawing.Size(132, 27);
			this.LB_QuickWechatPay.TabIndex = 37;
			this.LB_QuickWechatPay.Text = "快速微信支付";
			this.TB_QuickWechatPay.Location = new System.Drawing.Point(177, 332);
			this.TB_QuickWechatPay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_QuickWechatPay.Name = "TB_QuickWechatPay";
			this.TB_QuickWechatPay.ReadOnly = true;
			this.TB_QuickWechatPay.Size = new System.Drawing.Size(167, 34);
			this.TB_QuickWechatPay.TabIndex = 36;
			this.TB_QuickWechatPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_QuickWechatPay.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_QuickWechatPay_KeyDown);
			this.LB_GoToTransMan.AutoSize = true;
			this.LB_GoToTransMan.Location = new System.Drawing.Point(496, 55);
			this.LB_GoToTransMan.Name = "LB_GoToTransMan";
			this.LB_GoToTransMan.Size = new System.Drawing.Size(92, 27);
			this.LB_GoToTransMan.TabIndex = 39;
			this.LB_GoToTransMan.Text = "交易管理";
			this.TB_GoToTransMan.Location = new System.Drawing.Point(607, 48);
			this.TB_GoToTransMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_GoToTransMan.Name = "TB_GoToTransMan";
			this.TB_GoToTransMan.ReadOnly = true;
			this.TB_GoToTransMan.Size = new System.Drawing.Size(167, 34);
			this.TB_GoToTransMan.TabIndex = 38;
			this.TB_GoToTransMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_GoToTransMan.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_GoToTransMan_KeyDown);
			this.LB_GoToComMan.AutoSize = true;
			this.LB_GoToComMan.Location = new System.Drawing.Point(63, 375);
			this.LB_GoToComMan.Name = "LB_GoToComMan";
			this.LB_GoToComMan.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LB_GoToComMan.Size = new System.Drawing.Size(92, 27);
			this.LB_GoToComMan.TabIndex = 41;
			this.LB_GoToComMan.Text = "商品管理";
			this.TB_GoToComMan.Location = new System.Drawing.Point(177, 372);
			this.TB_GoToComMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_GoToComMan.Name = "TB_GoToComMan";
			this.TB_GoToComMan.ReadOnly = true;
			this.TB_GoToComMan.Size = new System.Drawing.Size(167, 34);
			this.TB_GoToComMan.TabIndex = 40;
			this.TB_GoToComMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_GoToComMan.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_GoToComMan_KeyDown);
			this.LB_GoToTobaccoLogistics.AutoSize = true;
			this.LB_GoToTobaccoLogistics.Location = new System.Drawing.Point(496, 95);
			this.LB_GoToTobaccoLogistics.Name = "LB_GoToTobaccoLogistics";
			this.LB_GoToTobaccoLogistics.Size = new System.Drawing.Size(92, 27);
			this.LB_GoToTobaccoLogistics.TabIndex = 43;
			this.LB_GoToTobaccoLogistics.Text = "烟草入库";
			this.TB_GoToTobaccoLogistics.Location = new System.Drawing.Point(607, 92);
			this.TB_GoToTobaccoLogistics.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_GoToTobaccoLogistics.Name = "TB_GoToTobaccoLogistics";
			this.TB_GoToTobaccoLogistics.ReadOnly = true;
			this.TB_GoToTobaccoLogistics.Size = new System.Drawing.Size(167, 34);
			this.TB_GoToTobaccoLogistics.TabIndex = 42;
			this.TB_GoToTobaccoLogistics.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_GoToTobaccoLogistics.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_GoToLogiMan_KeyDown);
			this.LB_GoToTobaccoProduct.AutoSize = true;
			this.LB_GoToTobaccoProduct.Location = new System.Drawing.Point(496, 135);
			this.LB_GoToTobaccoProduct.Name = "LB_GoToTobaccoProduct";
			this.LB_GoToTobaccoProduct.Size = new System.Drawing.Size(92, 27);
			this.LB_GoToTobaccoProduct.TabIndex = 45;
			this.LB_GoToTobaccoProduct.Text = "烟草库存";
			this.TB_GoToTobaccoProduct.Location = new System.Drawing.Point(607, 132);
			this.TB_GoToTobaccoProduct.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_GoToTobaccoProduct.Name = "TB_GoToTobaccoProduct";
			this.TB_GoToTobaccoProduct.ReadOnly = true;
			this.TB_GoToTobaccoProduct.Size = new System.Drawing.Size(167, 34);
			this.TB_GoToTobaccoProduct.TabIndex = 44;
			this.TB_GoToTobaccoProduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_GoToTobaccoProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_GoToOnlinMan_KeyDown);
			this.LB_DiscountPrice.AutoSize = true;
			this.LB_DiscountPrice.Location = new System.Drawing.Point(496, 175);
			this.LB_DiscountPrice.Name = "LB_DiscountPrice";
			this.LB_DiscountPrice.Size = new System.Drawing.Size(92, 27);
			this.LB_DiscountPrice.TabIndex = 49;
			this.LB_DiscountPrice.Text = "优惠立减";
			this.TB_DiscountPrice.Location = new System.Drawing.Point(607, 172);
			this.TB_DiscountPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_DiscountPrice.Name = "TB_DiscountPrice";
			this.TB_DiscountPrice.ReadOnly = true;
			this.TB_DiscountPrice.Size = new System.Drawing.Size(167, 34);
			this.TB_DiscountPrice.TabIndex = 48;
			this.TB_DiscountPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_DiscountPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_DiscountPrice_KeyDown);
			this.LB_HangList.AutoSize = true;
			this.LB_HangList.Location = new System.Drawing.Point(536, 255);
			this.LB_HangList.Name = "LB_HangList";
			this.LB_HangList.Size = new System.Drawing.Size(52, 27);
			this.LB_HangList.TabIndex = 51;
			this.LB_HangList.Text = "挂单";
			this.TB_HangList.Location = new System.Drawing.Point(607, 252);
			this.TB_HangList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_HangList.Name = "TB_HangList";
			this.TB_HangList.ReadOnly = true;
			this.TB_HangList.Size = new System.Drawing.Size(167, 34);
			this.TB_HangList.TabIndex = 50;
			this.TB_HangList.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_HangList.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_HangList_KeyDown);
			this.LB_TakeList.AutoSize = true;
			this.LB_TakeList.Location = new System.Drawing.Point(536, 295);
			this.LB_TakeList.Name = "LB_TakeList";
			this.LB_TakeList.Size = new System.Drawing.Size(52, 27);
			this.LB_TakeList.TabIndex = 53;
			this.LB_TakeList.Text = "取单";
			this.TB_TakeList.Location = new System.Drawing.Point(607, 292);
			this.TB_TakeList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_TakeList.Name = "TB_TakeList";
			this.TB_TakeList.ReadOnly = true;
			this.TB_TakeList.Size = new System.Drawing.Size(167, 34);
			this.TB_TakeList.TabIndex = 52;
			this.TB_TakeList.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_TakeList.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_TakeList_KeyDown);
			this.LB_SwToSmallCom.AutoSize = true;
			this.LB_SwToSmallCom.Location = new System.Drawing.Point(436, 375);
			this.LB_SwToSmallCom.Name = "LB_SwToSmallCom";
			this.LB_SwToSmallCom.Size = new System.Drawing.Size(152, 27);
			this.LB_SwToSmallCom.TabIndex = 57;
			this.LB_SwToSmallCom.Text = "切换为小件商品";
			this.TB_SwToSmallCom.Location = new System.Drawing.Point(607, 372);
			this.TB_SwToSmallCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_SwToSmallCom.Name = "TB_SwToSmallCom";
			this.TB_SwToSmallCom.ReadOnly = true;
			this.TB_SwToSmallCom.Size = new System.Drawing.Size(167, 34);
			this.TB_SwToSmallCom.TabIndex = 56;
			this.TB_SwToSmallCom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_SwToSmallCom.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_SwToSmallCom_KeyDown);
			this.LB_SwToBigCom.AutoSize = true;
			this.LB_SwToBigCom.Location = new System.Drawing.Point(436, 335);
			this.LB_SwToBigCom.Name = "LB_SwToBigCom";
			this.LB_SwToBigCom.Size = new System.Drawing.Size(152, 27);
			this.LB_SwToBigCom.TabIndex = 55;
			this.LB_SwToBigCom.Text = "切换为大件商品";
			this.TB_SwToBigCom.Location = new System.Drawing.Point(607, 332);
			this.TB_SwToBigCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB_SwToBigCom.Name = "TB_SwToBigCom";
			this.TB_SwToBigCom.ReadOnly = true;
			this.TB_SwToBigCom.Size = new System.Drawing.Size(167, 34);
			this.TB_SwToBigCom.TabIndex = 54;
			this.TB_SwToBigCom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TB_SwToBigCom.KeyDown += new System.Windows.Forms.KeyEventHandler(TB_SwToBigCom_KeyDown);
			base.AutoScaleDimensions = new System.Drawing.SizeF(120f, 120f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.ClientSize = new System.Drawing.Size(857, 517);
			base.Controls.Add(this.BT_SaveHotKey);
			base.Controls.Add(this.LB_SwToSmallCom);
			base.Controls.Add(this.TB_SwToSmallCom);
			base.Controls.Add(this.LB_SwToBigCom);
			base.Controls.Add(this.TB_SwToBigCom);
			base.Controls.Add(this.LB_TakeList);
			base.Controls.Add(this.TB_TakeList);
			base.Controls.Add(this.LB_HangList);
			base.Controls.Add(this.TB_HangList);
			base.Controls.Add(this.LB_DiscountPrice);
			base.Controls.Add(this.TB_DiscountPrice);
			base.Controls.Add(this.LB_GoToTobaccoProduct);
			base.Controls.Add(this.TB_GoToTobaccoProduct);
			base.Controls.Add(this.LB_GoToTobaccoLogistics);
			base.Controls.Add(this.TB_GoToTobaccoLogistics);
			base.Controls.Add(this.LB_GoToComMan);
			base.Controls.Add(this.TB_GoToComMan);
			base.Controls.Add(this.LB_GoToTransMan);
			base.Controls.Add(this.TB_GoToTransMan);
			base.Controls.Add(this.LB_QuickWechatPay);
			base.Controls.Add(this.TB_QuickWechatPay);
			base.Controls.Add(this.LB_DirectCol);
			base.Controls.Add(this.TB_DirectCol);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.LB_ShopID);
			base.Controls.Add(this.LB_UserLoginName);
			base.Controls.Add(this.LB_AccountID);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.BT_Cancel);
			base.Controls.Add(this.LB_ComNumber);
			base.Controls.Add(this.TB_ComNumber);
			base.Controls.Add(this.LB_ComPrice);
			base.Controls.Add(this.TB_ComPrice);
			base.Controls.Add(this.LB_ComCost);
			base.Controls.Add(this.TB_ComCost);
			base.Controls.Add(this.LB_ChooseDownRow);
			base.Controls.Add(this.TB_ChooseDownRow);
			base.Controls.Add(this.LB_ChooseUpRow);
			base.Controls.Add(this.TB_ChooseUpRow);
			base.Controls.Add(this.LB_Reset);
			base.Controls.Add(this.TB_Reset);
			base.Controls.Add(this.LB_DeleteRow);
			base.Controls.Add(this.TB_DeleteRow);
			this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			base.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			base.MaxiBoxBackColor = System.Drawing.Color.FromArgb(0, 153, 204);
			base.MiniBoxBackColor = System.Drawing.Color.FromArgb(0, 153, 204);
			base.MinimizeBox = false;
			base.Name = "SetLocalHotKey_Form";
			base.Opacity = 0.99;
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Text = "热键设置";
			base.Title = "热键设置";
			base.TitleColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.Load += new System.EventHandler(SetLocalHotKey_Form_Load);
			base.Controls.SetChildIndex(this.TB_DeleteRow, 0);
			base.Controls.SetChildIndex(this.LB_DeleteRow, 0);
			base.Controls.SetChildIndex(this.TB_Reset, 0);
			base.Controls.SetChildIndex(this.LB_Reset, 0);
			base.Controls.SetChildIndex(this.TB_ChooseUpRow, 0);
			base.Controls.SetChildIndex(this.LB_ChooseUpRow, 0);
			base.Controls.SetChildIndex(this.TB_ChooseDownRow, 0);
			base.Controls.SetChildIndex(this.LB_ChooseDownRow, 0);
			base.Controls.SetChildIndex(this.TB_ComCost, 0);
			base.Controls.SetChildIndex(this.LB_ComCost, 0);
			base.Controls.SetChildIndex(this.TB_ComPrice, 0);
			base.Controls.SetChildIndex(this.LB_ComPrice, 0);
			base.Controls.SetChildIndex(this.TB_ComNumber, 0);
			base.Controls.SetChildIndex(this.LB_ComNumber, 0);
			base.Controls.SetChildIndex(this.BT_Cancel, 0);
			base.Controls.SetChildIndex(this.label1, 0);
			base.Controls.SetChildIndex(this.LB_AccountID, 0);
			base.Controls.SetChildIndex(this.LB_UserLoginName, 0);
			base.Controls.SetChildIndex(this.LB_ShopID, 0);
			base.Controls.SetChildIndex(this.label2, 0);
			base.Controls.SetChildIndex(this.TB_DirectCol, 0);
			base.Controls.SetChildIndex(this.LB_DirectCol, 0);
			base.Controls.SetChildIndex(this.TB_QuickWechatPay, 0);
			base.Controls.SetChildIndex(this.LB_QuickWechatPay, 0);
			base.Controls.SetChildIndex(this.TB_GoToTransMan, 0);
			base.Controls.SetChildIndex(this.LB_GoToTransMan, 0);
			base.Controls.SetChildIndex(this.TB_GoToComMan, 0);
			base.Controls.SetChildIndex(this.LB_GoToComMan, 0);
			base.Controls.SetChildIndex(this.TB_GoToTobaccoLogistics, 0);
			base.Controls.SetChildIndex(this.LB_GoToTobaccoLogistics, 0);
			base.Controls.SetChildIndex(this.TB_GoToTobaccoProduct, 0);
			base.Controls.SetChildIndex(this.LB_GoToTobaccoProduct, 0);
			base.Controls.SetChildIndex(this.TB_DiscountPrice, 0);
			base.Controls.SetChildIndex(this.LB_DiscountPrice, 0);
			base.Controls.SetChildIndex(this.TB_HangList, 0);
			base.Controls.SetChildIndex(this.LB_HangList, 0);
			base.Controls.SetChildIndex(this.TB_TakeList, 0);
			base.Controls.SetChildIndex(this.LB_TakeList, 0);
			base.Controls.SetChildIndex(this.TB_SwToBigCom, 0);
			base.Controls.SetChildIndex(this.LB_SwToBigCom, 0);
			base.Controls.SetChildIndex(this.TB_SwToSmallCom, 0);
			base.Controls.SetChildIndex(this.LB_SwToSmallCom, 0);
			base.Controls.SetChildIndex(this.BT_SaveHotKey, 0);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
