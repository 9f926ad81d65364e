/*
 * Presents one sale, or every part of a combined payment, for refund, and performs either a full
 * refund or a per-item partial refund, both paid out as cash. The constructor loads the sale
 * headers and their item lines through ClientBLLBaseOp, and the Load handler turns them into
 * display rows, binds the two grids and restacks the controls. Typing into the single editable
 * column of the item grid runs dataGridView2_CellValueChanged, which checks the quantity and
 * updates that row's refund subtotal and the running total in nowRefundTotal. Both refund buttons
 * re-check eligibility and ask for confirmation through a dialog that reports back through
 * isconfirm. They then save a refund record with RegisterRefundDetailBeforeTrans and pass the
 * original and refund records to PaymentManager.CashPayRefund. The two-character isRefund codes
 * and the transState codes are decoded by indexing the lookup lists, which are built before
 * anything loads.
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using FFormStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.Properties;

namespace WindowsFormsUI2.TranscationForm
{
	/// <summary>
	/// The window closes itself in three cases: when no sale was found, after a successful partial
	/// refund, or after the last part of a full refund succeeds.
	/// </summary>
	public class TransRefund_Form : fForm
	{
		/// <summary>
		/// Holds the sum of every row's nowRefundSubTotal, rounded to two decimals after each
		/// addition. setNowRefundTotal rebuilds it from scratch, and it is quoted as the amount in
		/// the partial-refund prompt.
		/// </summary>
		private double nowRefundTotal;

		/// <summary>
		/// Holds the sale headers being refunded: one entry for an ordinary sale, or every part
		/// sharing the combination code. It stays null when the constructor's load throws, which
		/// makes Load report that no sale was found and close the window.
		/// </summary>
		private List<TransDetail> listTransDetail;

		/// <summary>
		/// Holds the stored item lines of the sale or sales, and is never null once the constructor
		/// has finished without an exception. The partial refund updates refundNumber and isRefund
		/// on these same objects and passes them to CashPayRefund as the original lines.
		/// </summary>
		private List<SubTransDetail> listSubTransDetail;

		/// <summary>
		/// Holds the display rows for the sale grid, one per entry of listTransDetail.
		/// </summary>
		private List<TranscationShow> List_TranscationShow = new List<TranscationShow>();

		/// <summary>
		/// Holds the display rows for the item grid, built in the same order as listSubTransDetail,
		/// so index j in both lists is the same item line. nowRefundNumber and nowRefundSubTotal on
		/// each row hold the cashier's current entry.
		/// </summary>
		private List<SubTransDetailShowExt> List_SubTransDetailShow = new List<SubTransDetailShowExt>();

		/// <summary>
		/// Payment channel lookup, searched by TypeCode, which is the code GlobalVar returns for a
		/// stored payChannel flag.
		/// </summary>
		private List<TypeShow> PayMethodShow = new List<TypeShow>();

		/// <summary>
		/// Decodes the second character of an isRefund code by list position: 0 means no refund, 1
		/// a full refund and 2 a partial refund.
		/// </summary>
		private List<TypeShow> RefundShow = new List<TypeShow>();

		/// <summary>
		/// Decodes transState by list position: 0 success, 1 failed and 2 in progress. A new refund
		/// record is written with state 2.
		/// </summary>
		private List<TypeShow> TransStateShow = new List<TypeShow>();

		/// <summary>
		/// Decodes the first character of an isRefund code by list position: 0 is a sale order and
		/// 1 is a refund order.
		/// </summary>
		private List<TypeShow> TransTypeShow = new List<TypeShow>();

		/// <summary>
		/// Set through SetIsConfirm and read after a confirmation dialog closes. The full refund
		/// resets it to false after reading it.
		/// </summary>
		private bool isconfirm;

		private IContainer components;

		private DataGridView dataGridView1;

		private Label label1;

		private DataGridView dataGridView2;

		private Button BT_PartialRefund;

		private Button BT_FullRefund;

		private Label LB_PartialRefundTotal;

		/// <summary>
		/// Public setter for isconfirm; both confirmation dialogs receive this form as an argument.
		/// </summary>
		public void SetIsConfirm(bool isconf)
		{
			this.isconfirm = isconf;
		}

		/// <summary>
		/// Rebuilds PayMethodShow with the cash, wx and Alipay entries, which match the three
		/// channel codes the refund buttons accept. The constructor calls it before Load displays
		/// any channel name.
		/// </summary>
		private void GetList_PayMethodShow()
		{
			this.PayMethodShow = new List<TypeShow>();
			TypeShow typeShow = new TypeShow();
			typeShow.TypeValue = "0";
			typeShow.TypeName = "现金支付";
			typeShow.TypeCode = "amount";
			this.PayMethodShow.Add(typeShow);
			TypeShow typeShow2 = new TypeShow();
			typeShow2.TypeValue = "1";
			typeShow2.TypeName = "微信支付";
			typeShow2.TypeCode = "wx";
			this.PayMethodShow.Add(typeShow2);
			TypeShow typeShow3 = new TypeShow();
			typeShow3.TypeValue = "2";
			typeShow3.TypeName = "支付宝支付";
			typeShow3.TypeCode = "Alipay";
			this.PayMethodShow.Add(typeShow3);
		}

		/// <summary>
		/// Rebuilds RefundShow. Each entry's list position equals the digit it decodes, so the
		/// order of the Add calls must not change.
		/// </summary>
		private void GetList_RefundShow()
		{
			this.RefundShow = new List<TypeShow>();
			TypeShow typeShow = new TypeShow();
			typeShow.TypeValue = "0";
			typeShow.TypeName = "无";
			this.RefundShow.Add(typeShow);
			TypeShow typeShow2 = new TypeShow();
			typeShow2.TypeValue = "1";
			typeShow2.TypeName = "全额退款";
			this.RefundShow.Add(typeShow2);
			TypeShow typeShow3 = new TypeShow();
			typeShow3.TypeValue = "2";
			typeShow3.TypeName = "部分退款";
			this.RefundShow.Add(typeShow3);
		}

		/// <summary>
		/// Rebuilds TransTypeShow; as with RefundShow, list position is the decoded digit.
		/// </summary>
		private void GetList_TransTypeShow()
		{
			this.TransTypeShow = new List<TypeShow>();
			TypeShow typeShow = new TypeShow();
			typeShow.TypeValue = "0";
			typeShow.TypeName = "交易订单";
			this.TransTypeShow.Add(typeShow);
			TypeShow typeShow2 = new TypeShow();
			typeShow2.TypeValue = "1";
			typeShow2.TypeName = "退款订单";
			this.TransTypeShow.Add(typeShow2);
		}

		/// <summary>
		/// Rebuilds TransStateShow in the order of the state codes it decodes. Load needs every
		/// stored transState to be 0, 1 or 2, because it indexes this list with that value.
		/// </summary>
		private void GetList_TransStateShow()
		{
			this.TransStateShow = new List<TypeShow>();
			TypeShow typeShow = new TypeShow();
			typeShow.TypeValue = "0";
			typeShow.TypeName = "交易成功";
			this.TransStateShow.Add(typeShow);
			TypeShow typeShow2 = new TypeShow();
			typeShow2.TypeValue = "1";
			typeShow2.TypeName = "交易失败";
			this.TransStateShow.Add(typeShow2);
			TypeShow typeShow3 = new TypeShow();
			typeShow3.TypeValue = "2";
			typeShow3.TypeName = "处理中";
			this.TransStateShow.Add(typeShow3);
		}

		/// <summary>
		/// Loads the sale to refund. Without a combination code, only the given header and its own
		/// item lines are used. With one, every part sharing that code is fetched again, together
		/// with all their item lines. The lookup lists are built first because Load decodes codes
		/// through them.
		/// </summary>
		public TransRefund_Form(TransDetail transDetail)
		{
			this.InitializeComponent();
			this.GetList_PayMethodShow();
			this.GetList_RefundShow();
			this.GetList_TransTypeShow();
			this.GetList_TransStateShow();
			try
			{
				if (string.IsNullOrEmpty(transDetail.combinationCode))
				{
					ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
					this.listTransDetail = new List<TransDetail>();
					this.listTransDetail.Add(transDetail);
					this.listSubTransDetail = clientBLLBaseOp.GetSubTransDetail(transDetail.accountId, transDetail.clientTransCode);
					// A null result from the item lookup is replaced by an empty list so the later
					// Count checks work.
					if (this.listSubTransDetail == null)
					{
						this.listSubTransDetail = new List<SubTransDetail>();
					}
				}
				else
				{
					ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
					// The given header is not reused here; the list comes from the query, so an
					// empty result leaves listTransDetail empty and Load closes the window.
					this.listTransDetail = clientBLLBaseOp.GetTransDetailByCombinationCode(transDetail.accountId, "0", transDetail.combinationCode);
					if (this.listTransDetail != null && this.listTransDetail.Count > 0)
					{
						// Item lines are requested only when at least one part was found;
						// otherwise the null check below leaves an empty list.
						this.listSubTransDetail = clientBLLBaseOp.GetSubTransDetailByCombinationCode(transDetail.accountId, transDetail.combinationCode);
					}
					if (this.listSubTransDetail == null)
					{
						this.listSubTransDetail = new List<SubTransDetail>();
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged with this method's file, name and line, taken from a stack
				// frame built with file information. Fields assigned before the failure keep their
				// values and the rest stay null.
				StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
				LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
				GlobalVar.Instance.addDailyLogToQueue(ex, 1);
			}
		}

		/// <summary>
		/// Restacks the controls, builds the display rows and binds both grids. The designer
		/// positions are overridden so the item grid fills the form height between the label and
		/// the buttons.
		/// </summary>
		private void TransRefund_Form_Load(object sender, EventArgs e)
		{
			this.listprintstyle();
			this.listprintstyle2();
			// The sale grid spans the form with equal left and right margins.
			this.dataGridView1.Width = base.Width - this.dataGridView1.Location.X * 2;
			this.label1.Location = new Point(this.label1.Location.X, this.dataGridView1.Location.Y + this.dataGridView1.Height + 2);
			this.dataGridView2.Location = new Point(this.dataGridView2.Location.X, this.label1.Location.Y + this.label1.Height + 2);
			this.dataGridView2.Width = this.dataGridView1.Width;
			// The item grid gets the height left after the label, the button height, two 2-pixel
			// gaps and a 12-pixel bottom margin. With the label ending at 284 and a 44-pixel
			// button, that is the form height minus 344.
			this.dataGridView2.Height = base.Height - (this.label1.Location.Y + this.label1.Height + 2 + 2 + this.BT_PartialRefund.Height + 12);
			// The two buttons and the total label share one row, 2 pixels below the item grid.
			this.BT_PartialRefund.Location = new Point(this.BT_PartialRefund.Location.X, this.dataGridView2.Location.Y + this.dataGridView2.Height + 2);
			this.BT_FullRefund.Location = new Point(this.BT_FullRefund.Location.X, this.BT_PartialRefund.Location.Y);
			this.LB_PartialRefundTotal.Location = new Point(this.LB_PartialRefundTotal.Location.X, this.BT_PartialRefund.Location.Y);
			// Without any sale header, the code after this block reports the missing sale and
			// closes the window.
			if (this.listTransDetail != null && this.listTransDetail.Count > 0)
			{
				this.List_TranscationShow = new List<TranscationShow>();
				foreach (TransDetail transDetail in this.listTransDetail)
				{
					TranscationShow transcationShow = new TranscationShow();
					transcationShow.clientTransCode = transDetail.clientTransCode;
					transcationShow.accountId = transDetail.accountId;
					transcationShow.clientId = transDetail.clientId;
					transcationShow.clientIdName = "";
					// The cashier client name is looked up by client id and stays blank when it is
					// not found or is empty.
					ShopCashClient shopCashClientByID = CashClientManager.GetShopCashClientByID(transDetail.clientId);
					if (shopCashClientByID != null && !string.IsNullOrEmpty(shopCashClientByID.ClientName))
					{
						transcationShow.clientIdName = shopCashClientByID.ClientName;
					}
					transcationShow.transDesc = transDetail.transDesc;
					transcationShow.transTotal = transDetail.transTotal;
					transcationShow.strTransTotal = transDetail.transTotal.ToString("f2");
					transcationShow.transCostTotal = transDetail.transCostTotal;
					transcationShow.strTransCostTotal = transDetail.transCostTotal.ToString("f2");
					transcationShow.fee = transDetail.fee;
					transcationShow.strFee = transDetail.fee.ToString("f2");
					transcationShow.payChannel = transDetail.payChannel;
					// GlobalVar maps the stored payChannel flag to a channel code, and the code is
					// then mapped to a display name. Unknown codes fall back to the cash name.
					transcationShow.payChannelName = this.GetPayMethodShowByTypeCode(GlobalVar.Instance.getPayChannelByPayChanelFlag(transDetail.payChannel).code).TypeName;
					transcationShow.transPayMeth = transDetail.transPayMeth;
					transcationShow.transPayMethName = "";
					// The detailed method name is filled in only for the channel whose TypeValue
					// is 1, and transPayMeth 1 selects the alternative name. dataGridView1Show
					// hides this column.
					if (this.GetPayMethodShowByTypeCode(GlobalVar.Instance.getPayChannelByPayChanelFlag(transDetail.payChannel).code).TypeValue == "1")
					{
						transcationShow.transPayMethName = "刷卡支付";
						if (!string.IsNullOrEmpty(transDetail.transPayMeth) && transDetail.transPayMeth == "1")
						{
							transcationShow.transPayMethName = "公众号支付";
						}
					}
					transcationShow.customerPayId = transDetail.customerPayId;
					transcationShow.srvTransCode = transDetail.srvTransCode;
					transcationShow.createUserName = transDetail.createUserName;
					// clientCreateTime is stored as yyyyMMddHHmmss. Each Insert position counts
					// the characters added before it, so the result is yyyy-MM-dd HH:mm:ss for
					// Convert.ToDateTime; a string shorter than 14 characters makes Insert throw.
					transcationShow.clientCreateTime = Convert.ToDateTime(transDetail.clientCreateTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
					transcationShow.transState = transDetail.transState;
					// transState must be a digit from 0 to 2 because it is used as an index into
					// TransStateShow.
					transcationShow.transStateName = this.TransStateShow[Convert.ToInt32(transDetail.transState)].TypeName;
					transcationShow.isRefund = transDetail.isRefund;
					// isRefund needs at least two digit characters: the first picks the order type
					// from TransTypeShow and the second the refund status from RefundShow. For
					// example, 02 reads as a sale order that was partly refunded.
					transcationShow.isRefundNO1Name = this.TransTypeShow[Convert.ToInt32(transDetail.isRefund[0].ToString())].TypeName;
					transcationShow.isRefundNO2Name = this.RefundShow[Convert.ToInt32(transDetail.isRefund[1].ToString())].TypeName;
					transcationShow.refundTransCode = transDetail.refundTransCode;
					transcationShow.memberPhone = transDetail.memberPhone;
					transcationShow.combinationCode = transDetail.combinationCode;
					this.List_TranscationShow.Add(transcationShow);
				}
				// Every item row starts with zero entered quantity and zero subtotal, so the
				// running total begins at 0.00.
				this.List_SubTransDetailShow = new List<SubTransDetailShowExt>();
				if (this.listSubTransDetail != null && this.listSubTransDetail.Count > 0)
				{
					foreach (SubTransDetail subTransDetail in this.listSubTransDetail)
					{
						// A line with this fixed comCode gets a fixed name, no product lookup, an
						// empty unit and size, and blank cost strings. Every other line is filled
						// in from the product lookup in the else branch.
						if (subTransDetail.comCode == "000000000000000000")
						{
							SubTransDetailShowExt item = new SubTransDetailShowExt
							{
								subTransCode = subTransDetail.subTransCode,
								accountId = subTransDetail.accountId,
								clientTransCode = subTransDetail.clientTransCode,
								comCode = subTransDetail.comCode,
								comName = "优惠立减",
								comUnit = "",
								comSize = "",
								transNumber = subTransDetail.transNumber,
								strTransNumber = subTransDetail.transNumber.ToString("f2"),
								transPrice = subTransDetail.transPrice,
								strTransPrice = subTransDetail.transPrice.ToString("f2"),
								transTotal = subTransDetail.transTotal,
								strTransTotal = subTransDetail.transTotal.ToString("f2"),
								transCost = subTransDetail.transCost,
								strTransCost = "",
								transCostTotal = subTransDetail.transCostTotal,
								strTransCostTotal = "",
								combinationCode = subTransDetail.combinationCode,
								isRefund = subTransDetail.isRefund,
								isRefundNO1Name = this.TransTypeShow[Convert.ToInt32(subTransDetail.isRefund[0].ToString())].TypeName,
								isRefundNO2Name = this.RefundShow[Convert.ToInt32(subTransDetail.isRefund[1].ToString())].TypeName,
								refundNumber = subTransDetail.refundNumber,
								strRefundNumber = subTransDetail.refundNumber.ToString("f2"),
								nowRefundNumber = 0.0,
								nowRefundSubTotal = 0.0
							};
							this.List_SubTransDetailShow.Add(item);
						}
						else
						{
							// A new business-layer object is created for each item line to do the
							// product lookup.
							ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
							SubTransDetailShowExt subTransDetailShowExt = new SubTransDetailShowExt();
							subTransDetailShowExt.subTransCode = subTransDetail.subTransCode;
							subTransDetailShowExt.accountId = subTransDetail.accountId;
							subTransDetailShowExt.clientTransCode = subTransDetail.clientTransCode;
							subTransDetailShowExt.comCode = subTransDetail.comCode;
							subTransDetailShowExt.comName = subTransDetail.comName;
							// Product details are looked up by comCode under the logged-in
							// account, not the sale's accountId. The lookup must return an object.
							// When its ComName is null, the stored name is kept and unit and size
							// stay unset.
							Shop_ComInfo productInfoByID = clientBLLBaseOp.GetProductInfoByID(subTransDetail.comCode, GlobalVar.Instance.accountid);
							if (productInfoByID.ComName != null)
							{
								subTransDetailShowExt.comName = productInfoByID.ComName;
								subTransDetailShowExt.comUnit = productInfoByID.ComUnit;
								subTransDetailShowExt.comSize = productInfoByID.ComSize;
							}
							subTransDetailShowExt.transNumber = subTransDetail.transNumber;
							subTransDetailShowExt.strTransNumber = subTransDetail.transNumber.ToString("f2");
							subTransDetailShowExt.transPrice = subTransDetail.transPrice;
							subTransDetailShowExt.strTransPrice = subTransDetail.transPrice.ToString("f2");
							subTransDetailShowExt.transTotal = subTransDetail.transTotal;
							subTransDetailShowExt.strTransTotal = subTransDetail.transTotal.ToString("f2");
							subTransDetailShowExt.transCost = subTransDetail.transCost;
							subTransDetailShowExt.strTransCost = subTransDetail.transCost.ToString("f2");
							subTransDetailShowExt.transCostTotal = subTransDetail.transCostTotal;
							subTransDetailShowExt.strTransCostTotal = subTransDetail.transCostTotal.ToString("f2");
							subTransDetailShowExt.combinationCode = subTransDetail.combinationCode;
							subTransDetailShowExt.isRefund = subTransDetail.isRefund;
							subTransDetailShowExt.isRefundNO1Name = this.TransTypeShow[Convert.ToInt32(subTransDetail.isRefund[0].ToString())].TypeName;
							subTransDetailShowExt.isRefundNO2Name = this.RefundShow[Convert.ToInt32(subTransDetail.isRefund[1].ToString())].TypeName;
							subTransDetailShowExt.refundNumber = subTransDetail.refundNumber;
							subTransDetailShowExt.strRefundNumber = subTransDetail.refundNumber.ToString("f2");
							subTransDetailShowExt.nowRefundNumber = 0.0;
							subTransDetailShowExt.nowRefundSubTotal = 0.0;
							this.List_SubTransDetailShow.Add(subTransDetailShowExt);
						}
					}
				}
				this.dataGridView1Show();
				// The value-changed handler is detached around the initial binding so that binding
				// and selecting the first cell cannot run the quantity check.
				this.dataGridView2.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
				this.dataGridView2Show(-1);
				this.dataGridView2.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
				return;
			}
			// Reached when the constructor found no sale header or failed to load one; the window
			// closes after the message.
			SmallMessage_Form smallMessage_Form = new SmallMessage_Form("没有查询到原交易信息，无法退款！");
			smallMessage_Form.ShowDialog();
			smallMessage_Form.Dispose();
			base.Close();
		}

		/// <summary>
		/// Creates and saves the refund header under out_refund_no, plus its item lines when there
		/// are any, before CashPayRefund runs. Totals, fee and customer id are copied from the
		/// original, and customerPayTotal is set to refund_fee. With isCashMode, which both callers
		/// pass, the channel and method are forced to 0. The record starts in state 2 (in progress)
		/// with isRefund 10, meaning a refund order with no refund of its own. It links back to the
		/// original through refundClientTransCode and refundTransCode.
		/// </summary>
		private TransDetail RegisterRefundDetailBeforeTrans(TransDetail update_transdetail, string out_refund_no, double refund_fee, List<SubTransDetail> listRefundSubTransDetail, bool isCashMode = true)
		{
			ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
			TransDetail transDetail = new TransDetail();
			DateTime now = DateTime.Now;
			transDetail.clientTransCode = out_refund_no;
			transDetail.accountId = GlobalVar.Instance.accountid;
			transDetail.clientId = GlobalVar.Instance.cashclientid;
			transDetail.transDesc = "退款";
			transDetail.transTotal = update_transdetail.transTotal;
			transDetail.customerPayTotal = refund_fee;
			transDetail.transCostTotal = update_transdetail.transCostTotal;
			transDetail.fee = update_transdetail.fee;
			transDetail.payChannel = update_transdetail.payChannel;
			transDetail.transPayMeth = update_transdetail.transPayMeth;
			if (isCashMode)
			{
				transDetail.payChannel = "0";
				transDetail.transPayMeth = "0";
			}
			transDetail.customerPayId = update_transdetail.customerPayId;
			transDetail.srvTransCode = "";
			transDetail.createUserName = GlobalVar.Instance.userloginname;
			// The timestamp uses the same yyyyMMddHHmmss layout that Load and the refund checks
			// parse.
			transDetail.clientCreateTime = now.ToString("yyyyMMddHHmmss");
			transDetail.transState = "2";
			transDetail.isRefund = "10";
			transDetail.refundClientTransCode = update_transdetail.clientTransCode;
			transDetail.refundTransCode = update_transdetail.srvTransCode;
			transDetail.combinationCode = update_transdetail.combinationCode;
			clientBLLBaseOp.AddTransDetail(transDetail);
			// Item lines are saved only when there are any; both callers have already set their
			// clientTransCode to out_refund_no.
			if (listRefundSubTransDetail != null && listRefundSubTransDetail.Count > 0)
			{
				clientBLLBaseOp.AddSubTransDetail(listRefundSubTransDetail);
			}
			clientBLLBaseOp = null;
			return transDetail;
		}

		/// <summary>
		/// Recomputes the total from every row rather than adjusting it, so it always matches the
		/// grid. For example, row subtotals of 12.50 and 3.30 give 15.80, shown with two decimals
		/// in the total label.
		/// </summary>
		private void setNowRefundTotal()
		{
			this.nowRefundTotal = 0.0;
			foreach (SubTransDetailShowExt current in this.List_SubTransDetailShow)
			{
				this.nowRefundTotal = Math.Round(this.nowRefundTotal + current.nowRefundSubTotal, 2);
			}
			this.LB_PartialRefundTotal.Text = "部分退款金额总计：￥" + this.nowRefundTotal.ToString("f2");
		}

		/// <summary>
		/// Styles the sale grid: fixed fonts and colours, centred text, 48-pixel rows, read-only,
		/// and the header height locked at 38.
		/// </summary>
		private void listprintstyle()
		{
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.EnableHeadersVisualStyles = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			this.dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dataGridView1.ShowCellToolTips = true;
			this.dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");
			this.dataGridView1.GridColor = ColorTranslator.FromHtml("#E5E5E5");
			this.dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");
			this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");
			this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
			this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
			this.dataGridView1.RowsDefaultCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular);
			this.dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
			this.dataGridView1.BorderStyle = BorderStyle.None;
			this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
			this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			// The header height has no effect while the sizing mode is AutoSize, which the
			// designer set; that is why the mode is switched to EnableResizing earlier in this
			// method.
			this.dataGridView1.ColumnHeadersHeight = 38;
			this.dataGridView1.RowTemplate.Height = 48;
			this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			for (int i = 0; i < this.dataGridView1.ColumnCount; i++)
			{
				this.dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			this.dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToResizeColumns = true;
			this.dataGridView1.AllowUserToResizeRows = true;
			this.dataGridView1.ScrollBars = ScrollBars.Both;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		}

		/// <summary>
		/// Applies the same styling to the item grid, with 38-pixel rows. It also makes the grid
		/// read-only here; dataGridView2Show later reopens only column index 0 for editing.
		/// </summary>
		private void listprintstyle2()
		{
			this.dataGridView2.RowHeadersVisible = false;
			this.dataGridView2.EnableHeadersVisualStyles = false;
			this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			this.dataGridView2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dataGridView2.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dataGridView2.ShowCellToolTips = true;
			this.dataGridView2.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");
			this.dataGridView2.GridColor = ColorTranslator.FromHtml("#E5E5E5");
			this.dataGridView2.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");
			this.dataGridView2.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");
			this.dataGridView2.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
			this.dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
			this.dataGridView2.RowsDefaultCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular);
			this.dataGridView2.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
			this.dataGridView2.BorderStyle = BorderStyle.None;
			this.dataGridView2.CellBorderStyle = DataGridViewCellBorderStyle.Single;
			this.dataGridView2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			this.dataGridView2.ColumnHeadersHeight = 38;
			this.dataGridView2.RowTemplate.Height = 38;
			this.dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			for (int i = 0; i < this.dataGridView2.ColumnCount; i++)
			{
				this.dataGridView2.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			this.dataGridView2.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView2.ReadOnly = true;
			this.dataGridView2.AllowUserToAddRows = false;
			this.dataGridView2.AllowUserToResizeColumns = true;
			this.dataGridView2.AllowUserToResizeRows = true;
			this.dataGridView2.ScrollBars = ScrollBars.Both;
			this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		}

		/// <summary>
		/// Linear search by TypeCode. An unknown code returns a new cash entry, so callers never
		/// receive null and unknown channels display as cash.
		/// </summary>
		public TypeShow GetPayMethodShowByTypeCode(string typeCode)
		{
			for (int i = 0; i < this.PayMethodShow.Count; i++)
			{
				if (this.PayMethodShow[i].TypeCode == typeCode)
				{
					return this.PayMethodShow[i];
				}
			}
			return new TypeShow
			{
				TypeValue = "0",
				TypeName = "现金支付",
				TypeCode = "amount"
			};
		}

		/// <summary>
		/// Rebinds the sale grid to List_TranscationShow, relabels the columns and hides the raw
		/// and id columns. Columns are looked up by property name, so renaming a TranscationShow
		/// property would make these lines throw.
		/// </summary>
		private void dataGridView1Show()
		{
			this.dataGridView1.DataSource = null;
			if (this.List_TranscationShow != null && this.List_TranscationShow.Count > 0)
			{
				this.dataGridView1.DataSource = this.List_TranscationShow;
				this.dataGridView1.Columns["clientTransCode"].HeaderText = "订单号";
				this.dataGridView1.Columns["accountId"].HeaderText = "帐户ID";
				this.dataGridView1.Columns["clientId"].HeaderText = "收银台ID";
				this.dataGridView1.Columns["clientIdName"].HeaderText = "收银台";
				this.dataGridView1.Columns["transDesc"].HeaderText = "描述";
				this.dataGridView1.Columns["transTotal"].HeaderText = "交易金额";
				this.dataGridView1.Columns["strTransTotal"].HeaderText = "交易金额";
				this.dataGridView1.Columns["transCostTotal"].HeaderText = "成本";
				this.dataGridView1.Columns["strTransCostTotal"].HeaderText = "成本";
				this.dataGridView1.Columns["fee"].HeaderText = "手续费";
				this.dataGridView1.Columns["strFee"].HeaderText = "手续费";
				this.dataGridView1.Columns["payChannel"].HeaderText = "交易方式ID";
				this.dataGridView1.Columns["payChannelName"].HeaderText = "交易方式";
				this.dataGridView1.Columns["transPayMeth"].HeaderText = "详细方式ID";
				this.dataGridView1.Columns["transPayMethName"].HeaderText = "详细方式";
				this.dataGridView1.Columns["customerPayId"].HeaderText = "客户ID";
				this.dataGridView1.Columns["srvTransCode"].HeaderText = "后台订单号";
				this.dataGridView1.Columns["createUserName"].HeaderText = "交易人";
				this.dataGridView1.Columns["clientCreateTime"].HeaderText = "交易时间";
				this.dataGridView1.Columns["transState"].HeaderText = "交易状态ID";
				this.dataGridView1.Columns["transStateName"].HeaderText = "交易状态";
				this.dataGridView1.Columns["isRefund"].HeaderText = "是否退款ID";
				this.dataGridView1.Columns["isRefundNO1Name"].HeaderText = "订单类型";
				this.dataGridView1.Columns["isRefundNO2Name"].HeaderText = "是否退款";
				this.dataGridView1.Columns["refundTransCode"].HeaderText = "退款原交易订单";
				this.dataGridView1.Columns["memberPhone"].HeaderText = "会员手机号";
				this.dataGridView1.Columns["combinationCode"].HeaderText = "组合支付ID";
				// Raw numeric columns are hidden because their f2-formatted string columns are
				// shown instead.
				this.dataGridView1.Columns["accountId"].Visible = false;
				this.dataGridView1.Columns["clientId"].Visible = false;
				this.dataGridView1.Columns["transTotal"].Visible = false;
				this.dataGridView1.Columns["transCostTotal"].Visible = false;
				this.dataGridView1.Columns["fee"].Visible = false;
				this.dataGridView1.Columns["strFee"].Visible = false;
				this.dataGridView1.Columns["payChannel"].Visible = false;
				this.dataGridView1.Columns["transPayMeth"].Visible = false;
				this.dataGridView1.Columns["transPayMethName"].Visible = false;
				this.dataGridView1.Columns["customerPayId"].Visible = false;
				this.dataGridView1.Columns["transState"].Visible = false;
				this.dataGridView1.Columns["isRefund"].Visible = false;
				this.dataGridView1.Columns["srvTransCode"].Visible = false;
				this.dataGridView1.Columns["clientCreateTime"].Width = 160;
				this.dataGridView1.ReadOnly = true;
			}
		}

		/// <summary>
		/// Binds the item grid, labels and orders its columns, sizes the name column and opens only
		/// column index 0 for editing. The list must be non-empty. A selectedRowIndex of -1 selects
		/// the first row; any other value reselects that row after a rebind.
		/// </summary>
		private void dataGridView2Show(int selectedRowIndex = -1)
		{
			if (this.List_SubTransDetailShow != null && this.List_SubTransDetailShow.Count > 0)
			{
				this.dataGridView2.DataSource = this.List_SubTransDetailShow;
				this.dataGridView2.Columns["subTransCode"].HeaderText = "序号";
				this.dataGridView2.Columns["accountId"].HeaderText = "账户ID";
				this.dataGridView2.Columns["clientTransCode"].HeaderText = "订单号";
				this.dataGridView2.Columns["comCode"].HeaderText = "商品编码";
				this.dataGridView2.Columns["comName"].HeaderText = "商品名称";
				this.dataGridView2.Columns["comUnit"].HeaderText = "商品单位";
				this.dataGridView2.Columns["comSize"].HeaderText = "商品规格";
				this.dataGridView2.Columns["transNumber"].HeaderText = "交易数量";
				this.dataGridView2.Columns["strTransNumber"].HeaderText = "交易数量";
				this.dataGridView2.Columns["transPrice"].HeaderText = "交易单价";
				this.dataGridView2.Columns["strTransPrice"].HeaderText = "交易单价";
				this.dataGridView2.Columns["transTotal"].HeaderText = "交易小计";
				this.dataGridView2.Columns["strTransTotal"].HeaderText = "交易小计";
				this.dataGridView2.Columns["transCost"].HeaderText = "成本";
				this.dataGridView2.Columns["strTransCost"].HeaderText = "成本";
				this.dataGridView2.Columns["transCostTotal"].HeaderText = "成本小计";
				this.dataGridView2.Columns["strTransCostTotal"].HeaderText = "成本小计";
				this.dataGridView2.Columns["combinationCode"].HeaderText = "组合支付ID";
				this.dataGridView2.Columns["isRefund"].HeaderText = "是否退款ID";
				this.dataGridView2.Columns["isRefundNO1Name"].HeaderText = "订单类型";
				this.dataGridView2.Columns["isRefundNO2Name"].HeaderText = "是否退款";
				this.dataGridView2.Columns["refundNumber"].HeaderText = "退款数量";
				this.dataGridView2.Columns["strRefundNumber"].HeaderText = "已退款数量";
				this.dataGridView2.Columns["nowRefundNumber"].HeaderText = "需退款数量";
				this.dataGridView2.Columns["nowRefundSubTotal"].HeaderText = "退款小计";
				this.dataGridView2.Columns["accountId"].Visible = false;
				this.dataGridView2.Columns["comCode"].Visible = false;
				this.dataGridView2.Columns["transNumber"].Visible = false;
				this.dataGridView2.Columns["transPrice"].Visible = false;
				this.dataGridView2.Columns["transTotal"].Visible = false;
				this.dataGridView2.Columns["transCost"].Visible = false;
				this.dataGridView2.Columns["transCostTotal"].Visible = false;
				this.dataGridView2.Columns["clientTransCode"].Visible = false;
				this.dataGridView2.Columns["comSize"].Visible = false;
				this.dataGridView2.Columns["strTransCost"].Visible = false;
				this.dataGridView2.Columns["strTransCostTotal"].Visible = false;
				this.dataGridView2.Columns["combinationCode"].Visible = false;
				this.dataGridView2.Columns["isRefund"].Visible = false;
				this.dataGridView2.Columns["isRefundNO1Name"].Visible = false;
				this.dataGridView2.Columns["refundNumber"].Visible = false;
				this.dataGridView2.Columns["strTransTotal"].Visible = false;
				// DisplayIndex sets only the visual order. Cells[0] and Cells[24] used elsewhere
				// follow the bound column index, not this order.
				this.dataGridView2.Columns["subTransCode"].DisplayIndex = 0;
				this.dataGridView2.Columns["comName"].DisplayIndex = 1;
				this.dataGridView2.Columns["comUnit"].DisplayIndex = 2;
				this.dataGridView2.Columns["strTransNumber"].DisplayIndex = 3;
				this.dataGridView2.Columns["strTransPrice"].DisplayIndex = 4;
				this.dataGridView2.Columns["strRefundNumber"].DisplayIndex = 5;
				this.dataGridView2.Columns["nowRefundNumber"].DisplayIndex = 6;
				this.dataGridView2.Columns["nowRefundSubTotal"].DisplayIndex = 7;
				this.dataGridView2.Columns["isRefundNO2Name"].DisplayIndex = 8;
				// The name column takes the width left over by the other visible columns, minus 2,
				// but never less than 240. For example, a 1051-pixel grid with 700 pixels of other
				// columns gives 349; with 900 pixels the result would be 149, so 240 is used
				// instead.
				int comNameWidth = this.dataGridView2.Width - this.dataGridView2.Columns["subTransCode"].Width - this.dataGridView2.Columns["comUnit"].Width - this.dataGridView2.Columns["strTransNumber"].Width - this.dataGridView2.Columns["strTransPrice"].Width - this.dataGridView2.Columns["strRefundNumber"].Width - this.dataGridView2.Columns["nowRefundNumber"].Width - this.dataGridView2.Columns["nowRefundSubTotal"].Width - this.dataGridView2.Columns["isRefundNO2Name"].Width - 2;
				this.dataGridView2.Columns["comName"].Width = ((comNameWidth > 240) ? comNameWidth : 240);
				// Text in column 0, the editable column, is drawn red on every row, and text in
				// column 24 is drawn blue, so the bound type must supply at least 25 columns.
				for (int i = 0; i < this.dataGridView2.RowCount; i++)
				{
					this.dataGridView2.Rows[i].Cells[0].Style.ForeColor = Color.Red;
					this.dataGridView2.Rows[i].Cells[24].Style.ForeColor = Color.Blue;
				}
				// The grid is made editable and then every column except index 0 is locked again,
				// so the cashier can type only into that one column.
				this.dataGridView2.ReadOnly = false;
				foreach (DataGridViewColumn dataGridViewColumn in this.dataGridView2.Columns)
				{
					dataGridViewColumn.ReadOnly = dataGridViewColumn.Index != 0; // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
				}
				if (selectedRowIndex == -1)
				{
					this.dataGridView2.CurrentCell = this.dataGridView2.Rows[0].Cells[0];
					return;
				}
				this.dataGridView2.CurrentCell = this.dataGridView2.Rows[selectedRowIndex].Cells[0];
			}
		}

		/// <summary>
		/// A click on column 0 starts editing at once with the text selected, so one click is
		/// enough to type a quantity. Nothing happens when the sale has no item lines.
		/// </summary>
		private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (this.listSubTransDetail.Count > 0 && this.dataGridView2.CurrentRow != null && this.dataGridView2.CurrentCell.ColumnIndex == 0)
			{
				this.dataGridView2.BeginEdit(true);
			}
		}

		/// <summary>
		/// Having any DataError handler stops the grid from showing its default error dialog for
		/// input it cannot store.
		/// </summary>
		private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.Cancel = false;
		}

		/// <summary>
		/// Checks the quantity typed into column 0, updates that row's refund quantity and
		/// subtotal, then rebinds the grid and recomputes the total. The handler detaches itself
		/// first, because writing the cell back to 0 and rebinding would otherwise call it again;
		/// the outer finally reattaches it on every path. Any exception outside the inner block is
		/// swallowed.
		/// </summary>
		private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			this.dataGridView2.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
			DataGridViewCell dataGridViewCell = null;
			DataGridViewRow dataGridViewRow = null;
			try
			{
				dataGridViewCell = this.dataGridView2.CurrentCell;
				// Only the editable column is handled; a change in any other column goes straight
				// to the reattach.
				if (dataGridViewCell != null && dataGridViewCell.ColumnIndex == 0)
				{
					dataGridViewRow = this.dataGridView2.CurrentRow;
					double nowRefundNumber = 0.0;
					try
					{
						nowRefundNumber = Math.Round(Convert.ToDouble(dataGridViewRow.Cells[0].Value), 2);
						// A negative entry becomes 0 instead of raising an error.
						if (nowRefundNumber < 0.0)
						{
							dataGridViewRow.Cells[0].Value = 0;
							nowRefundNumber = 0.0;
						}
						// The entry plus the quantity already refunded may not exceed the sold
						// quantity. For example, with 3 sold and 1 already refunded, entering 2 is
						// accepted, while entering 2.5 gives 3.5, shows the message and resets the
						// entry to 0.
						if (nowRefundNumber + this.List_SubTransDetailShow[dataGridViewCell.RowIndex].refundNumber > this.List_SubTransDetailShow[dataGridViewCell.RowIndex].transNumber)
						{
							SmallMessage_Form smallMessage_Form = new SmallMessage_Form("需退款数量大于剩余的可退款数量，请重新输入！");
							smallMessage_Form.ShowDialog();
							smallMessage_Form.Dispose();
							dataGridViewRow.Cells[0].Value = 0;
							nowRefundNumber = 0.0;
						}
					}
					catch
					{
						dataGridViewRow.Cells[0].Value = 0;
						nowRefundNumber = 0.0;
					}
					finally
					{
						// Runs for accepted, reset and unreadable entries alike. The row index is
						// read before unbinding, the list item is updated while the grid is
						// detached, and the rebind reselects the same row.
						int rowIndex = dataGridViewCell.RowIndex;
						this.dataGridView2.DataSource = null;
						this.List_SubTransDetailShow[rowIndex].nowRefundNumber = nowRefundNumber;
						// The subtotal is unit price times entered quantity, rounded to two
						// decimals; 2 at 4.35 gives 8.70.
						this.List_SubTransDetailShow[rowIndex].nowRefundSubTotal = Math.Round(this.List_SubTransDetailShow[rowIndex].transPrice * nowRefundNumber, 2);
						this.dataGridView2Show(rowIndex);
						this.setNowRefundTotal();
					}
				}
			}
			catch
			{
			}
			finally
			{
				if (dataGridViewCell != null)
				{
					dataGridViewCell.Dispose();
				}
				if (dataGridViewRow != null)
				{
					dataGridViewRow.Dispose();
				}
				this.dataGridView2.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
			}
		}

		/// <summary>
		/// Fully refunds every part in listTransDetail. A first pass checks each part and stops at
		/// the first one that fails, before anything is written; it also sums transTotal for the
		/// prompt and collects each order number. A second pass asks for confirmation once, then
		/// refunds each part in turn as cash.
		/// </summary>
		private void BT_FullRefund_Click(object sender, EventArgs e)
		{
			// showMobileRefundNotice limits the non-cash notice to one showing, askConfirm makes the
			// confirmation appear only on the first part, and confirmed keeps the confirmation
			// result for the remaining parts.
			bool showMobileRefundNotice = true;
			bool askConfirm = true;
			bool confirmed = false;
			string confirmMessage = "是否确认对订单号为";
			double refundTotal = 0.0;
			foreach (TransDetail transDetail in this.listTransDetail)
			{
				// Only a successful sale order can be refunded: the first isRefund digit must be 0
				// and transState must be 0.
				if (transDetail.isRefund[0] != '0' || transDetail.transState != "0")
				{
					SmallMessage_Form smallMessage_Form = new SmallMessage_Form("此订单不是交易订单或者交易状态不正常，不能全额退款！");
					smallMessage_Form.ShowDialog();
					smallMessage_Form.Dispose();
					return;
				}
				// Any earlier refund, full or partial, blocks the full refund, and the message
				// points the cashier to the partial refund.
				if (transDetail.isRefund[1] != '0')
				{
					SmallMessage_Form smallMessage_Form2 = new SmallMessage_Form("此交易已经退过款，请检查，如需继续退款，请尝试[部分退款]！");
					smallMessage_Form2.ShowDialog();
					smallMessage_Form2.Dispose();
					return;
				}
				if (transDetail.transTotal <= 0.0)
				{
					SmallMessage_Form smallMessage_Form3 = new SmallMessage_Form("交易金额小于等于0，无法退款！");
					smallMessage_Form3.ShowDialog();
					smallMessage_Form3.Dispose();
					return;
				}
				DateTime now = DateTime.Now;
				// The age check compares calendar years only. A year difference of 6 is refused,
				// while a difference of exactly 5 is accepted whatever the month and day.
				DateTime clientDatetime = Convert.ToDateTime(transDetail.clientCreateTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
				if (now.Year - clientDatetime.Year > 5)
				{
					SmallMessage_Form smallMessage_Form4 = new SmallMessage_Form("交易时间超过5年，无法退款！");
					smallMessage_Form4.ShowDialog();
					smallMessage_Form4.Dispose();
					return;
				}
				// otherInfo holds JSON, and a preciseMarket value of 1 marks a sale that this
				// window refuses to refund.
				if (!string.IsNullOrEmpty(transDetail.otherInfo))
				{
					TransDetailOtherInfo transDetailOtherInfo = JsonUtil.JsonString2Object<TransDetailOtherInfo>(transDetail.otherInfo);
					if ("1".Equals(transDetailOtherInfo.preciseMarket))
					{
						SmallMessage_Form smallMessage_Form5 = new SmallMessage_Form("此交易为套餐订单交易，无法退款！");
						smallMessage_Form5.ShowDialog();
						smallMessage_Form5.Dispose();
						return;
					}
				}
				// A non-cash channel triggers only a two-second notice, shown once; the refund
				// still goes ahead as cash.
				if (!string.IsNullOrEmpty(transDetail.payChannel) && GlobalVar.Instance.getPayChannelByPayChanelFlag(transDetail.payChannel).code != "amount" && showMobileRefundNotice)
				{
					showMobileRefundNotice = false;
					SmallTimerMessage_Form smallTimerMessage_Form = new SmallTimerMessage_Form("移动支付交易目前只能使用现金退款流程！", 2000);
					smallTimerMessage_Form.ShowDialog();
					smallTimerMessage_Form.Dispose();
				}
				// The prompt total adds each part's transTotal, rounding after each addition.
				refundTotal = Math.Round(refundTotal + transDetail.transTotal, 2);
				confirmMessage += string.Format(" [{0}]", transDetail.clientTransCode);
			}
			confirmMessage += string.Format("的交易进行全额退款？退款总金额：￥{0}元，退款方式：{1}", refundTotal.ToString("f2"), "现金退款");
			for (int i = 0; i < this.listTransDetail.Count; i++)
			{
				TransDetail transDetail = this.listTransDetail[i];
				if (askConfirm)
				{
					askConfirm = false;
					SmallMessage_Form smallMessage_Form6 = new SmallMessage_Form(confirmMessage, "1", this, "middle");
					smallMessage_Form6.ShowDialog();
					smallMessage_Form6.Dispose();
					// isconfirm is read right after the dialog closes and then reset to false.
					// Without a confirmation, confirmed stays false and no part is refunded.
					if (this.isconfirm)
					{
						this.isconfirm = false;
						confirmed = true;
					}
				}
				if (confirmed)
				{
					ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
					// Each part gets its own new refund order code from PaymentManager.
					string clientTransCode = PaymentManager.GetClientTransCode();
					TransDetail refundTransDetail = null;
					List<SubTransDetail> listRefundSubTransDetail = null;
					List<SubTransDetail> listOriginalSubTransDetail = null;
					string code = GlobalVar.Instance.getPayChannelByPayChanelFlag(transDetail.payChannel).code;
					// Only the cash, wx and Alipay channel codes are processed; a part with any
					// other code is skipped without a message.
					if (code == "amount" || code == "wx" || code == "Alipay")
					{
						// This part's item lines are fetched again from storage under the
						// logged-in account, rather than taken from the grid.
						listOriginalSubTransDetail = clientBLLBaseOp.GetSubTransDetail(GlobalVar.Instance.accountid, transDetail.clientTransCode);
						if (listOriginalSubTransDetail != null && listOriginalSubTransDetail.Count > 0)
						{
							listRefundSubTransDetail = new List<SubTransDetail>();
							for (int j = 0; j < listOriginalSubTransDetail.Count; j++)
							{
								SubTransDetail subTransDetail = new SubTransDetail();
								// Refund lines are numbered from 1 and copy the original line's
								// quantity, price, cost and customer pay. Their totals are
								// recomputed as quantity times unit value, rounded to two
								// decimals.
								subTransDetail.subTransCode = j + 1;
								subTransDetail.accountId = GlobalVar.Instance.accountid;
								subTransDetail.clientTransCode = clientTransCode;
								subTransDetail.srvTransCode = "";
								subTransDetail.comCode = listOriginalSubTransDetail[j].comCode;
								subTransDetail.transNumber = listOriginalSubTransDetail[j].transNumber;
								subTransDetail.transPrice = listOriginalSubTransDetail[j].transPrice;
								subTransDetail.transTotal = Math.Round(subTransDetail.transNumber * subTransDetail.transPrice, 2);
								subTransDetail.transCost = listOriginalSubTransDetail[j].transCost;
								subTransDetail.transCostTotal = Math.Round(subTransDetail.transNumber * subTransDetail.transCost, 2);
								subTransDetail.customerPay = listOriginalSubTransDetail[j].customerPay;
								subTransDetail.customerPayTotal = Math.Round(subTransDetail.transNumber * subTransDetail.customerPay, 2);
								subTransDetail.comName = listOriginalSubTransDetail[j].comName;
								subTransDetail.combinationCode = "";
								subTransDetail.isRefund = "10";
								subTransDetail.refundNumber = 0.0;
								listRefundSubTransDetail.Add(subTransDetail);
								// The original line is marked 01 (sale order, fully refunded) and
								// its refunded quantity is set to the full sold quantity. These
								// updated originals go to CashPayRefund together with the refund
								// lines.
								listOriginalSubTransDetail[j].isRefund = "01";
								listOriginalSubTransDetail[j].refundNumber = subTransDetail.transNumber;
							}
						}
						// The refund header is saved before the cash refund runs, with the
						// original customerPayTotal as the refund amount.
						refundTransDetail = this.RegisterRefundDetailBeforeTrans(transDetail, clientTransCode, transDetail.customerPayTotal, listRefundSubTransDetail, true);
						// The status argument is the same 01/02 code the partial refund computes;
						// a full refund always passes 01.
						if (PaymentManager.CashPayRefund("01", refundTransDetail, listRefundSubTransDetail, transDetail, listOriginalSubTransDetail))
						{
							if (this.listTransDetail.Count == 1)
							{
								SmallMessage_Form smallMessage_Form7 = new SmallMessage_Form("全额退款成功！");
								smallMessage_Form7.ShowDialog();
								smallMessage_Form7.Dispose();
							}
							else
							{
								SmallMessage_Form smallMessage_Form8 = new SmallMessage_Form(string.Format("组合支付第[{0}]笔退款成功！", i + 1));
								smallMessage_Form8.ShowDialog();
								smallMessage_Form8.Dispose();
							}
							// The window closes only after the last part succeeds. A failed part
							// shows a message and the loop moves on to the next part.
							if (i + 1 == this.listTransDetail.Count)
							{
								base.Close();
							}
						}
						else if (this.listTransDetail.Count == 1)
						{
							SmallMessage_Form smallMessage_Form9 = new SmallMessage_Form("全额退款失败，请重试！");
							smallMessage_Form9.ShowDialog();
							smallMessage_Form9.Dispose();
						}
						else
						{
							SmallMessage_Form smallMessage_Form10 = new SmallMessage_Form(string.Format("组合支付第[{0}]笔退款失败，请重试！", i + 1));
							smallMessage_Form10.ShowDialog();
							smallMessage_Form10.Dispose();
						}
					}
				}
			}
		}

		/// <summary>
		/// Partially refunds a single, non-combined sale, using the quantities entered in the item
		/// grid. After the eligibility checks and the confirmation, it builds refund lines for rows
		/// with a nonzero quantity and updates the matching original lines. It then saves the
		/// refund header and lines and calls CashPayRefund.
		/// </summary>
		private void BT_PartialRefund_Click(object sender, EventArgs e)
		{
			bool hasRefundQuantity = false;
			string confirmMessage = "是否确认对订单号为";
			if (this.listSubTransDetail == null || this.listSubTransDetail.Count <= 0)
			{
				SmallMessage_Form smallMessage_Form = new SmallMessage_Form("此订单没有详细交易明细，不支持[部分退款]，请使用[全额退款]！");
				smallMessage_Form.ShowDialog();
				smallMessage_Form.Dispose();
				return;
			}
			// Only the first header is used; the combination-code check below refuses the one case
			// where the list can hold more than one.
			TransDetail transDetail = this.listTransDetail[0];
			if (!string.IsNullOrEmpty(transDetail.combinationCode))
			{
				SmallMessage_Form smallMessage_Form2 = new SmallMessage_Form("此订单属于组合支付，暂不支持[部分退款]，请使用[全额退款]！");
				smallMessage_Form2.ShowDialog();
				smallMessage_Form2.Dispose();
				return;
			}
			if (transDetail.isRefund[0] != '0' || transDetail.transState != "0")
			{
				SmallMessage_Form smallMessage_Form3 = new SmallMessage_Form("此订单不是交易订单或者交易状态不正常，不能部分退款！");
				smallMessage_Form3.ShowDialog();
				smallMessage_Form3.Dispose();
				return;
			}
			// A second isRefund digit of 0 (none) or 2 (partial) allows a further refund; 1 (full)
			// does not.
			if (transDetail.isRefund[1] != '0' && transDetail.isRefund[1] != '2')
			{
				SmallMessage_Form smallMessage_Form4 = new SmallMessage_Form("此交易已经完全退款，不能再次退款，请检查！");
				smallMessage_Form4.ShowDialog();
				smallMessage_Form4.Dispose();
				return;
			}
			if (transDetail.transTotal <= 0.0)
			{
				SmallMessage_Form smallMessage_Form5 = new SmallMessage_Form("交易金额小于等于0，无法退款！");
				smallMessage_Form5.ShowDialog();
				smallMessage_Form5.Dispose();
				return;
			}
			DateTime now = DateTime.Now;
			DateTime clientDatetime = Convert.ToDateTime(transDetail.clientCreateTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
			if (now.Year - clientDatetime.Year > 5)
			{
				SmallMessage_Form smallMessage_Form6 = new SmallMessage_Form("交易时间超过5年，无法退款！");
				smallMessage_Form6.ShowDialog();
				smallMessage_Form6.Dispose();
				return;
			}
			if (!string.IsNullOrEmpty(transDetail.otherInfo))
			{
				TransDetailOtherInfo transDetailOtherInfo = JsonUtil.JsonString2Object<TransDetailOtherInfo>(transDetail.otherInfo);
				if ("1".Equals(transDetailOtherInfo.preciseMarket))
				{
					SmallMessage_Form smallMessage_Form7 = new SmallMessage_Form("此交易为套餐订单交易，无法退款！");
					smallMessage_Form7.ShowDialog();
					smallMessage_Form7.Dispose();
					return;
				}
			}
			// At least one row must have a nonzero entered quantity.
			for (int i = 0; i < this.List_SubTransDetailShow.Count; i++)
			{
				if (this.List_SubTransDetailShow[i].nowRefundNumber != 0.0)
				{
					hasRefundQuantity = true;
					break;
				}
			}
			if (!hasRefundQuantity)
			{
				SmallMessage_Form smallMessage_Form8 = new SmallMessage_Form("您尚未指定需要退款的商品数量，请检查！");
				smallMessage_Form8.ShowDialog();
				smallMessage_Form8.Dispose();
				return;
			}
			// Shows the same cash-only notice as the full refund, without a once-only flag because
			// there is only one sale.
			if (!string.IsNullOrEmpty(transDetail.payChannel) && GlobalVar.Instance.getPayChannelByPayChanelFlag(transDetail.payChannel).code != "amount")
			{
				SmallTimerMessage_Form smallTimerMessage_Form = new SmallTimerMessage_Form("移动支付交易目前只能使用现金退款流程！", 2000);
				smallTimerMessage_Form.ShowDialog();
				smallTimerMessage_Form.Dispose();
			}
			confirmMessage += string.Format(" [{0}]", transDetail.clientTransCode);
			confirmMessage += string.Format("的交易进行部分退款？退款总金额：￥{0}元，退款方式：{1}", this.nowRefundTotal.ToString("f2"), "现金退款");
			SmallMessage_Form smallMessage_Form9 = new SmallMessage_Form(confirmMessage, "1", this, "middle");
			smallMessage_Form9.ShowDialog();
			smallMessage_Form9.Dispose();
			// Proceeds only if isconfirm is true after the dialog closes.
			if (this.isconfirm)
			{
				ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
				string clientTransCode = PaymentManager.GetClientTransCode();
				TransDetail refundTransDetail = null;
				List<SubTransDetail> listRefundSubTransDetail = null;
				List<SubTransDetail> listOriginalSubTransDetail = null;
				string code = GlobalVar.Instance.getPayChannelByPayChanelFlag(transDetail.payChannel).code;
				if (code == "amount" || code == "wx" || code == "Alipay")
				{
					// refundType is the original sale's new refund status. It starts at 01 and becomes
					// 02 as soon as a line refunded now still has quantity left.
					string refundType = "01";
					// listOriginalSubTransDetail is the same list object as listSubTransDetail, so the
					// updates below change that field's objects directly.
					listOriginalSubTransDetail = this.listSubTransDetail;
					if (this.List_SubTransDetailShow != null && this.List_SubTransDetailShow.Count > 0)
					{
						listRefundSubTransDetail = new List<SubTransDetail>();
						int subTransCode = 0;
						// Index j addresses both lists because Load built one display row per item
						// line, in the same order.
						for (int j = 0; j < this.List_SubTransDetailShow.Count; j++)
						{
							if (this.List_SubTransDetailShow[j].nowRefundNumber != 0.0)
							{
								subTransCode++;
								SubTransDetail subTransDetail = new SubTransDetail();
								// Refund lines are numbered consecutively over the selected rows
								// only, so skipped rows leave no gaps.
								subTransDetail.subTransCode = subTransCode;
								subTransDetail.accountId = GlobalVar.Instance.accountid;
								subTransDetail.clientTransCode = clientTransCode;
								subTransDetail.srvTransCode = "";
								subTransDetail.comCode = this.List_SubTransDetailShow[j].comCode;
								subTransDetail.transNumber = this.List_SubTransDetailShow[j].nowRefundNumber;
								subTransDetail.transPrice = this.List_SubTransDetailShow[j].transPrice;
								subTransDetail.transTotal = Math.Round(subTransDetail.transNumber * subTransDetail.transPrice, 2);
								subTransDetail.transCost = this.List_SubTransDetailShow[j].transCost;
								subTransDetail.transCostTotal = Math.Round(subTransDetail.transNumber * subTransDetail.transCost, 2);
								// Customer pay equals the unit price here, so each refund line's
								// customerPayTotal equals its transTotal.
								subTransDetail.customerPay = subTransDetail.transPrice;
								subTransDetail.customerPayTotal = subTransDetail.transTotal;
								subTransDetail.comName = this.List_SubTransDetailShow[j].comName;
								subTransDetail.combinationCode = "";
								subTransDetail.isRefund = "10";
								subTransDetail.refundNumber = 0.0;
								listRefundSubTransDetail.Add(subTransDetail);
								// For example, with 3 sold, 1 refunded before and 2 now,
								// refundNumber becomes 3, reaches transNumber and the line is
								// marked 01. Refunding only 1 now gives 2, so the line is marked
								// 02 and refundType becomes 02.
								listOriginalSubTransDetail[j].refundNumber = Math.Round(listOriginalSubTransDetail[j].refundNumber + subTransDetail.transNumber, 2);
								if (listOriginalSubTransDetail[j].refundNumber >= listOriginalSubTransDetail[j].transNumber)
								{
									listOriginalSubTransDetail[j].isRefund = "01";
								}
								else
								{
									listOriginalSubTransDetail[j].isRefund = "02";
									if (!"02".Equals(refundType))
									{
										refundType = "02";
									}
								}
							}
						}
					}
					// The refund header records nowRefundTotal, the sum of the selected lines, as
					// refund_fee.
					refundTransDetail = this.RegisterRefundDetailBeforeTrans(transDetail, clientTransCode, this.nowRefundTotal, listRefundSubTransDetail, true);
					// On success the window closes; on failure a message is shown and the window
					// stays open.
					if (PaymentManager.CashPayRefund(refundType, refundTransDetail, listRefundSubTransDetail, transDetail, listOriginalSubTransDetail))
					{
						SmallMessage_Form smallMessage_Form10 = new SmallMessage_Form("退款成功！");
						smallMessage_Form10.ShowDialog();
						smallMessage_Form10.Dispose();
						base.Close();
						return;
					}
					SmallMessage_Form smallMessage_Form11 = new SmallMessage_Form("全额退款失败，请重试！");
					smallMessage_Form11.ShowDialog();
					smallMessage_Form11.Dispose();
					// The stored item lines replace the ones updated above, so a retry adds the
					// entered quantities to the stored refunded quantities only once.
					this.listSubTransDetail = clientBLLBaseOp.GetSubTransDetail(transDetail.accountId, transDetail.clientTransCode);
				}
			}
		}

		/// <summary>
		/// Disposes the designer components, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls at their designer positions, which Load then restacks, and wires
		/// the grid and button events. CellValueChanged is attached here, so it is live from
		/// construction; Load and the handler itself detach and reattach it around each rebind.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridView1 = new DataGridView();
			this.label1 = new Label();
			this.dataGridView2 = new DataGridView();
			this.BT_FullRefund = new Button();
			this.BT_PartialRefund = new Button();
			this.LB_PartialRefundTotal = new Label();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			((ISupportInitialize)this.dataGridView2).BeginInit();
			base.SuspendLayout();
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new Point(11, 46);
			this.dataGridView1.Margin = new Padding(2);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 33;
			this.dataGridView1.Size = new Size(1051, 209);
			this.dataGridView1.TabIndex = 7;
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.DarkBlue;
			this.label1.Location = new Point(11, 257);
			this.label1.Margin = new Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(612, 27);
			this.label1.TabIndex = 99;
			this.label1.Text = "详细交易明细（如需部分退款，请输入需要退款商品的退款数量）：";
			this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView2.Location = new Point(11, 286);
			this.dataGridView2.Margin = new Padding(2);
			this.dataGridView2.Name = "dataGridView2";
			this.dataGridView2.RowHeadersVisible = false;
			this.dataGridView2.RowTemplate.Height = 23;
			this.dataGridView2.Size = new Size(1051, 272);
			this.dataGridView2.TabIndex = 100;
			this.dataGridView2.CellClick += new DataGridViewCellEventHandler(this.dataGridView2_CellClick);
			this.dataGridView2.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
			this.dataGridView2.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView2_DataError);
			this.BT_FullRefund.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.BT_FullRefund.BackColor = Color.Transparent;
			this.BT_FullRefund.BackgroundImage = Resources.fullRefund;
			this.BT_FullRefund.BackgroundImageLayout = ImageLayout.Stretch;
			this.BT_FullRefund.FlatAppearance.BorderSize = 0;
			this.BT_FullRefund.FlatStyle = FlatStyle.Flat;
			this.BT_FullRefund.ForeColor = Color.White;
			this.BT_FullRefund.Location = new Point(958, 562);
			this.BT_FullRefund.Margin = new Padding(2);
			this.BT_FullRefund.Name = "BT_FullRefund";
			this.BT_FullRefund.Size = new Size(104, 44);
			this.BT_FullRefund.TabIndex = 102;
			this.BT_FullRefund.UseVisualStyleBackColor = false;
			this.BT_FullRefund.Click += new EventHandler(this.BT_FullRefund_Click);
			this.BT_PartialRefund.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.BT_PartialRefund.BackColor = Color.Transparent;
			this.BT_PartialRefund.BackgroundImage = Resources.partialRefund;
			this.BT_PartialRefund.BackgroundImageLayout = ImageLayout.Stretch;
			this.BT_PartialRefund.FlatAppearance.BorderSize = 0;
			this.BT_PartialRefund.FlatStyle = FlatStyle.Flat;
			this.BT_PartialRefund.ForeColor = Color.White;
			this.BT_PartialRefund.Location = new Point(850, 562);
			this.BT_PartialRefund.Margin = new Padding(2);
			this.BT_PartialRefund.Name = "BT_PartialRefund";
			this.BT_PartialRefund.Size = new Size(104, 44);
			this.BT_PartialRefund.TabIndex = 101;
			this.BT_PartialRefund.UseVisualStyleBackColor = false;
			this.BT_PartialRefund.Click += new EventHandler(this.BT_PartialRefund_Click);
			this.LB_PartialRefundTotal.AutoSize = true;
			this.LB_PartialRefundTotal.ForeColor = Color.Red;
			this.LB_PartialRefundTotal.Location = new Point(11, 562);
			this.LB_PartialRefundTotal.Margin = new Padding(2, 0, 2, 0);
			this.LB_PartialRefundTotal.Name = "LB_PartialRefundTotal";
			this.LB_PartialRefundTotal.Size = new Size(253, 27);
			this.LB_PartialRefundTotal.TabIndex = 104;
			this.LB_PartialRefundTotal.Text = "部分退款金额总计：￥0.00";
			base.AutoScaleDimensions = new SizeF(12f, 27f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1073, 626);
			base.Controls.Add(this.LB_PartialRefundTotal);
			base.Controls.Add(this.BT_FullRefund);
			base.Controls.Add(this.BT_PartialRefund);
			base.Controls.Add(this.dataGridView2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.dataGridView1);
			base.MinimizeBox = false;
			base.Name = "TransRefund_Form";
			this.Text = "您是否需要退款";
			base.Title = "您是否需要退款";
			base.TopMost = false;
			base.WindowState = FormWindowState.Maximized;
			base.Load += new EventHandler(this.TransRefund_Form_Load);
			base.Controls.SetChildIndex(this.dataGridView1, 0);
			base.Controls.SetChildIndex(this.label1, 0);
			base.Controls.SetChildIndex(this.dataGridView2, 0);
			base.Controls.SetChildIndex(this.BT_PartialRefund, 0);
			base.Controls.SetChildIndex(this.BT_FullRefund, 0);
			base.Controls.SetChildIndex(this.LB_PartialRefundTotal, 0);
			((ISupportInitialize)this.dataGridView1).EndInit();
			((ISupportInitialize)this.dataGridView2).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
