/*
 * Runs the transaction management screen. It queries orders for a date range, with optional
 * order-number, pay-method and tobacco filters, and shows one page of them in the left grid with
 * summary totals. The selected order's line items appear in the right grid. Almost every action
 * first writes the filter or page controls and then reruns BT_FindCom_Click: paging buttons, the
 * page-size list, the tobacco box, the period buttons and arrow keys, and the return from the
 * refund or review dialog. BT_FindCom_Click rebuilds the shared page state, totals and cached
 * lists, then calls dataGridView1Show and dataGridView2Show in that order. Export and the day
 * ticket repeat the same start-time restriction but query through ClientBLLBaseOp instead of the
 * paged TransactionManager calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClassLibrary.Httplib;
using ClientBusinessBLL;
using ClientBusinessBLL.Interface;
using ClientBusinessBLL.Utilities;
using FFormStyle;

namespace WindowsFormsUI2.TranscationForm
{
	/// <summary>
	///     交易管理界面
	/// </summary>
	public class GetTransDetail_Form : fForm
	{
		/// <summary>
		/// Read from local parameter "19" in the constructor. The value "1" hides the cost and
		/// profit labels and the cost columns of both grids; any other value, including the default
		/// "0" kept when the parameter is missing, leaves them shown.
		/// </summary>
		private string displaycost = "0";
		/// <summary>
		/// Record whether the daily, weekly or monthly button currently has its colours swapped by
		/// SetHighLight, so that each swap is undone exactly once.
		/// </summary>
		private bool daily_hl;
		private bool weekly_hl;
		private bool monthly_hl;

		/// <summary>
		/// Paging state rebuilt by every query. page is the 1-based page shown, or 0 when nothing
		/// matched. pageSize comes from CB_PageSize, recodetota is the total matching order count
		/// and pagetota the page count derived from it.
		/// </summary>
		private int page;
		private int pageSize;
		private int recodetota;
		private decimal pagetota;
		/// <summary>
		/// Summary figures filled from the sum queries and written into the labels by
		/// dataGridView1Show, which also derives profit from them.
		/// </summary>
		private double lb_transtotal;
		private double lb_wechattranstotal;
		private double lb_costtotal;
		private double lb_wechatfee;
		/// <summary>
		/// Set through SetIsConfirm and consumed by BT_ToExcel_Click. That method exports only when
		/// the flag is true after its confirmation dialog closes, and then resets it.
		/// </summary>
		private bool isconfirm;

		/// <summary>
		/// Row caches shared by querying, display, refund and printing. List_TransDetail holds the
		/// raw orders of the current page in grid order, and List_TranscationShow holds their
		/// display rows. List_SubTransDetail holds the raw line items of the selected order, and
		/// List_SubTransDetailShow holds the rows shown in the right grid.
		/// </summary>
		List<SubTransDetailShow> List_SubTransDetailShow = new List<SubTransDetailShow>();     //list暂存显示子交易明细
		List<SubTransDetail> List_SubTransDetail = new List<SubTransDetail>();                 //list暂存子交易明细
		List<TranscationShow> List_TranscationShow = new List<TranscationShow>();              //list暂存显示交易明细
		List<TransDetail> List_TransDetail = new List<TransDetail>();                          //list暂存交易明细
		/// <summary>
		/// Lookup tables filled once by the GetList_ methods in the constructor. For the state,
		/// type and refund tables the list position must equal the stored code, because the Show
		/// methods index them directly with the parsed code.
		/// </summary>
		List<TypeShow> PageSizeShow = new List<TypeShow>();                                    //每页显示转换属性
		List<TypeShow> PayMethodShow = new List<TypeShow>();                                   //支付方式状态转换属性
		List<TypeShow> TransStateShow = new List<TypeShow>();                                  //交易状态转换属性
		List<TypeShow> RefundShow = new List<TypeShow>();                                      //是否退款及退款状态转换属性
		List<TypeShow> TransTypeShow = new List<TypeShow>();                                   //订单类型转换属性
		List<TypeShow> RefundMethShow = new List<TypeShow>();                                  //退款方式状态转换属性

		/// <summary>
		///    交易管理界面
		/// </summary>
		/// <param name="accountid"></param>
		/// <param name="userloginname"></param>
		/// <param name="shopid"></param>
		/// <param name="clientid"></param>
		public GetTransDetail_Form(string accountid, string userloginname, string shopid, string clientid)
		{
			// The designer code runs first so that every control exists before the layout code
			// below moves and resizes it.
			InitializeComponent();
			setminsize();
			this.dataGridView1.Left = 2;
			// The left grid takes three fifths of the form width, with the integer division done
			// first. For a width of 1920 this gives 1920 / 5 * 3 = 1152.
			this.dataGridView1.Width = this.Width / 5 * 3;
			// The grid height leaves room below it for whichever is taller: the button stack
			// (export above print) or the pager row plus two rows of total labels. With the
			// designer sizes the button stack needs 4 + 52 + 4 + 52 + 12 = 124 pixels and the
			// pager stack needs 2 + 38 + 2 + 25 + 2 + 25 + 6 = 100, so 124 pixels are reserved.
			int LB_Height = 4 + (this.BT_ToExcel.Height) + 4 + (this.BT_PrintTicket).Height + 12;
			int BT_Height = 2 + (this.BT_FirstPage).Height + 2 + LB_TransTotal.Height + 2 + (this.LB_CostTotal).Height + 6;
			this.dataGridView1.Height = this.Height - (this.BT_Monthly).Location.Y - (this.BT_Monthly).Height - 4 -
										(LB_Height > BT_Height ? LB_Height : BT_Height);
			SetInterfaceStyle();
			// i is the bottom edge of the resized left grid. The pager row, record labels and the
			// refund, review and export buttons are placed 1 to 4 pixels below it, and the totals
			// and print buttons go one row further down.
			int i = this.dataGridView1.Location.Y + this.dataGridView1.Height;
			// Places the tobacco check box just left of the begin-time picker with a 6 pixel gap,
			// keeping its vertical position.
			this.CheckBox_isTobacco.Location = new Point(TP_BeginTime.Location.X - CheckBox_isTobacco.Size.Width - 6, CheckBox_isTobacco.Location.Y);
			this.CB_PageSize.Location = new System.Drawing.Point(this.CB_PageSize.Location.X, i + 1);
			this.BT_FirstPage.Location = new System.Drawing.Point(this.BT_FirstPage.Location.X, i + 2);
			this.BT_PreviousPage.Location = new System.Drawing.Point(this.BT_PreviousPage.Location.X, i + 2);
			this.BT_NextPage.Location = new System.Drawing.Point(this.BT_NextPage.Location.X, i + 2);
			this.BT_LastPage.Location = new System.Drawing.Point(this.BT_LastPage.Location.X, i + 2);
			this.label8.Location = new System.Drawing.Point(this.label8.Location.X, i + 4);
			this.TB_CurrentPage.Location = new System.Drawing.Point(this.TB_CurrentPage.Location.X, i + 2);
			this.label5.Location = new System.Drawing.Point(this.label5.Location.X, i + 4);
			this.BT_JumpPage.Location = new System.Drawing.Point(this.BT_JumpPage.Location.X, i + 2);
			this.LB_PageExplain.Location = new System.Drawing.Point(this.LB_PageExplain.Location.X, i + 4);
			this.LB_RecordExplain.Location = new System.Drawing.Point(this.LB_RecordExplain.Location.X, i + 4);
			this.LB_TransTotal.Location = new System.Drawing.Point(this.LB_TransTotal.Location.X, this.BT_FirstPage.Location.Y + this.BT_FirstPage.Height + 2);
			this.LB_WechatTransTotal.Location = new System.Drawing.Point(this.LB_WechatTransTotal.Location.X, this.LB_TransTotal.Location.Y);
			this.LB_CostTotal.Location = new System.Drawing.Point(this.LB_CostTotal.Location.X, this.LB_TransTotal.Location.Y + this.LB_TransTotal.Height + 2);
			this.LB_WechatFee.Location = new System.Drawing.Point(this.LB_WechatFee.Location.X, this.LB_CostTotal.Location.Y);
			this.LB_ProfitTotal.Location = new System.Drawing.Point(this.LB_ProfitTotal.Location.X, this.LB_CostTotal.Location.Y);
			this.BT_Refund.Location = new System.Drawing.Point(this.BT_Refund.Location.X, i + 2);
			this.BT_TransStateUpdate.Location = new System.Drawing.Point(this.BT_TransStateUpdate.Location.X, this.BT_Refund.Location.Y);
			this.BT_ToExcel.Location = new System.Drawing.Point(this.BT_ToExcel.Location.X, this.BT_Refund.Location.Y);
			this.BT_PrintTicket.Location = new System.Drawing.Point(this.BT_PrintTicket.Location.X, this.BT_Refund.Location.Y + this.BT_Refund.Height + 2);
			this.BT_PrintDayTicket.Location = new System.Drawing.Point(this.BT_PrintDayTicket.Location.X, this.BT_PrintTicket.Location.Y);
			// The right grid starts 10 pixels right of the left grid and shares its top and
			// height.
			this.dataGridView2.Left = this.dataGridView1.Right + 10;
			this.dataGridView2.Top = dataGridView1.Top;
			this.dataGridView2.Width = this.Width - this.dataGridView2.Left - 2;
			this.dataGridView2.Height = this.dataGridView1.Height;

			// Grid styling runs while neither grid has columns yet, so per-column headers, widths
			// and visibility are set later in the Show methods after each binding.
			listprintstyle();
			listprintstyle2();

			// The ids passed in are kept in hidden labels, and later line-item lookups, product
			// lookups, export and printing read them back from there.
			this.LB_AccountID.Text = accountid;
			this.LB_UserLoginName.Text = userloginname;
			this.LB_ShopID.Text = shopid;
			this.LB_CashClientID.Text = clientid;

			// The lookup tables must be filled before the first query, because both Show methods
			// index into them for every row.
			GetList_PayMethodShow();
			GetList_TransStateShow();
			GetList_TransTypeShow();
			GetList_RefundShow();
			GetList_RefundMethShow();

			// The default range runs from today's midnight to the next midnight. This is a one-day
			// span, which BT_FindCom_Click will mark with the daily highlight.
			DateTime now = DateTime.Now.Date;
			TP_BeginTime.Text = now.ToString("yyyy-MM-dd HH:mm:ss");
			TP_EndTime.Text = now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
			GetList_PageSizeShow();

			this.TB_CurrentPage.Text = "0";
			// The handler is detached while the data source is bound, because binding changes the
			// selected index and would otherwise run a full query from inside the constructor. It
			// is reattached afterwards, and the first entry, 20, becomes the initial page size.
			CB_PageSize.SelectedIndexChanged -= new System.EventHandler(this.CB_PageSize_SelectedIndexChanged);
			this.CB_PageSize.DataSource = PageSizeShow;
			this.CB_PageSize.DisplayMember = "TypeName";
			this.CB_PageSize.ValueMember = "TypeValue";
			this.CB_PageSize.SelectedIndexChanged += new System.EventHandler(this.CB_PageSize_SelectedIndexChanged);

			// Placeholder texts shown until the first query, which runs from the Shown handler.
			this.LB_PageExplain.Text = string.Format("共{0}页", "0");
			this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", "0");
			this.LB_TransTotal.Text = string.Format("交易总金额：￥{0}元", "0.00");
			this.LB_WechatTransTotal.Text = string.Format("移动支付交易总金额：￥{0}元", "0.00");
			this.LB_CostTotal.Text = string.Format("交易总成本：￥{0}元", "0.00");
			this.LB_WechatFee.Text = string.Format("移动手续费：￥{0}元", "0.00");
			this.LB_ProfitTotal.Text = string.Format("交易总利润：￥{0}元", "0.00");

			// If local parameter "19" cannot be read, displaycost keeps its default and cost
			// figures stay visible.
			ClientBusinessBLL.ClientBLLBaseOp Client_Opcost = new ClientBusinessBLL.ClientBLLBaseOp();
			SysLocalParameter ParameterForcost = new SysLocalParameter();
			ParameterForcost.ParID = "19";
			ParameterForcost = Client_Opcost.GetSysLocalParameterByID(ParameterForcost);
			if (ParameterForcost != null)
			{
				this.displaycost = ParameterForcost.ParValue;
			}
			if (this.displaycost == "1")
			{
				this.LB_CostTotal.Visible = false;
				this.LB_ProfitTotal.Visible = false;
			}
		}


		/// <summary>
		///     最小化窗体
		/// </summary>
		private void setminsize()
		{
			// Sizes the form to the whole primary screen. The constructor's grid and pager layout
			// is computed from this size, so it must run before that layout code.
			this.Width = Screen.PrimaryScreen.Bounds.Width;
			this.Height = Screen.PrimaryScreen.Bounds.Height;
		}

		/// <summary>
		///     设置确认状态
		/// </summary>
		/// <param name="isconf"></param>
		public void SetIsConfirm(bool isconf)
		{
			// Public setter for isconfirm. BT_ToExcel_Click reads the flag right after its
			// confirmation dialog closes, so it must be set to true before that dialog returns for
			// an export to run.
			this.isconfirm = isconf;
		}

		/// <summary>
		///     查询按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BT_FindCom_Click(object sender, EventArgs e)
		{
			// The central query, also called with null arguments by the paging, period, refund and
			// review handlers. It validates input, resets the page state and totals, and picks one
			// of four query modes from the order-number box and pay-method selection. It then
			// counts matches, clamps the page, fetches one page plus the sums, and redraws both
			// grids.
			dataGridView1.Focus();
			if (InputCheck())
			{
				bool restrictToBacco = CheckBox_isTobacco.Checked;
				// An empty page box counts as 0, which becomes page 1 once matches exist.
				if (TB_CurrentPage.Text == "")
				{
					TB_CurrentPage.Text = "0";
				}
				page = Convert.ToInt32(TB_CurrentPage.Text);
				// CB_PageSize is a drop-down list bound to the page-size table, so its text is
				// always 20, 30, 50 or 100 and parses without error.
				pageSize = Convert.ToInt32(CB_PageSize.Text);
				recodetota = 0;
				pagetota = 0;
				lb_transtotal = 0.00;
				lb_wechattranstotal = 0.00;
				lb_costtotal = 0.00;
				lb_wechatfee = 0.00;

				// Fresh lists ensure that a query with no matches leaves no rows from the previous
				// result. In particular, an empty List_SubTransDetail makes the final
				// dataGridView2Show clear the right grid.
				List_SubTransDetailShow = new List<SubTransDetailShow>();
				List_SubTransDetail = new List<SubTransDetail>();
				List_TranscationShow = new List<TranscationShow>();
				List_TransDetail = new List<TransDetail>();

				DateTime begintime;
				// A failed TryParse leaves DateTime.MinValue, but InputCheck has already checked
				// both texts before this point.
				DateTime.TryParse(TP_BeginTime.Text.Trim(), out begintime);
				DateTime endtime;
				DateTime.TryParse(TP_EndTime.Text.Trim(), out endtime);
				string begintimeStr = "";
				string endtimeStr = "";

				//判断查询时间段的时间跨度是否和UI界面按钮的时间对应上，如果对应则高亮相应时间段的按钮
				DateTime restricTime;
				//如果交易查询设置了查询时间起始时间，则需要先判断，否则以传进来的时间起始点开始
				if (!string.IsNullOrEmpty(GlobalVar.Instance.restrictionTimeStr))
				{
					// The stored restriction is a 14-digit yyyyMMddHHmmss string. Each Insert
					// shifts later positions by one, so inserting at 4, 7, 10, 13 and 16 yields
					// yyyy-MM-dd HH:mm:ss. When that moment is later than the chosen begin, the
					// query starts there instead, so no query reaches back past it.
					restricTime = Convert.ToDateTime(GlobalVar.Instance.restrictionTimeStr.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
					if (restricTime.CompareTo(begintime) > 0)
						begintime = restricTime;
				}
				
				// Both bounds are passed to the queries in the compact 14-digit form, the same
				// layout as the stored restriction.
				begintimeStr = begintime.ToString("yyyyMMddHHmmss");
				endtimeStr = endtime.ToString("yyyyMMddHHmmss");

				// The highlight is judged on the clamped range, so a restriction falling inside a
				// chosen day shortens the span and selects "None". Exact spans of 1 or 7 days mark
				// daily or weekly. A span of 28 to 31 days marks monthly only when the end is
				// exactly one calendar month after the begin; otherwise that band selects "None".
				TimeSpan totaltime = endtime - begintime;
				if (totaltime.TotalDays == 1)
				{
					SetHighLight("Daily");
				}
				else if (totaltime.TotalDays == 7)
				{
					SetHighLight("Weekly");
				}
				else if (totaltime.TotalDays >= 28 && totaltime.TotalDays <= 31)
				{
					if (endtime.AddMonths(-1) == begintime)
					{
						SetHighLight("Monthly");
					}
					else
					{
						SetHighLight("None");
					}
				}
				else
				{
					SetHighLight("None");
				}

				// The first argument is the query mode: 0 with neither filter, 1 with pay method
				// only, 2 with order number only, 3 with both. Every branch runs the same steps;
				// only the mode and the pay channel argument differ.
				if (TB_TransCode.Text.Trim() == "" && CB_PayMethod.SelectedIndex == -1)
				{
					// The count call passes false, and only element 0 of its result is read. The
					// sum calls below pass true, and their results are read as transaction total
					// at element 1, cost at element 2 and fee at element 3.
					List<string> retRst = TransactionManager.GetSumForTransTotalTransCostTotalFee(0, restrictToBacco, false, "", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), null, begintimeStr, endtimeStr);
					recodetota = Convert.ToInt32(retRst[0]);
					if (recodetota > 0)
					{
						// A page of 0, from an empty box or an earlier query with no matches, is
						// turned into page 1.
						if (page == 0)
						{
							page = 1;
						}
						// The page count is rounded up. For example, 45 orders at 20 per page
						// gives 45 / 20 = 2.25, so the ceiling is 3, and a requested page 5 is
						// pulled back to 3.
						pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(recodetota) / pageSize));
						if (page > pagetota)
						{
							page = Convert.ToInt32(pagetota);
						}

						// The row offset is (page - 1) * pageSize, so page 3 at 20 per page
						// fetches 20 rows starting after the first 40.
						List_TransDetail = TransactionManager.GetTransDetailForPag(0, restrictToBacco, GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), null, begintimeStr, endtimeStr, (page - 1)*pageSize, pageSize);

						List<string> retRstTalFee = TransactionManager.GetSumForTransTotalTransCostTotalFee(0, restrictToBacco, true, "", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), null, begintimeStr, endtimeStr);
						lb_transtotal = Convert.ToDouble(retRstTalFee[1]);
						lb_costtotal = Convert.ToDouble(retRstTalFee[2]);
						// The "noCash" sums supply both the mobile-payment total and the fee, so
						// the displayed fee and the profit subtract only fees from non-cash
						// orders.
						List<string> retRstTalFeeNoCash = TransactionManager.GetSumForTransTotalTransCostTotalFee(0, restrictToBacco, true, "noCash", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), null, begintimeStr, endtimeStr);
						lb_wechattranstotal = Convert.ToDouble(retRstTalFeeNoCash[1]);
						lb_wechatfee = Convert.ToDouble(retRstTalFeeNoCash[3]);
					}
					else
					{
						// With no matches, page 0 makes dataGridView1Show report a range of 0 to 0
						// and skip the grid binding.
						List_TransDetail.Clear();
						page = 0;
					}
				}
				else if (TB_TransCode.Text.Trim() == "" && CB_PayMethod.SelectedIndex != -1)
				{
					// The pay filter is resolved through a chain. The combo's selected TypeValue
					// finds the PayMethodShow entry, its TypeCode finds the pay channel in
					// GlobalVar, and that channel's payChanelFlag is what the queries filter on.
					// The chain is recomputed for every call in this branch.
					List<string> retRst = TransactionManager.GetSumForTransTotalTransCostTotalFee(1, restrictToBacco, false, "", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr);
					recodetota = Convert.ToInt32(retRst[0]);
					if (recodetota > 0)
					{
						if (page == 0)
						{
							page = 1;
						}
						pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(recodetota) / pageSize));
						if (page > pagetota)
						{
							page = Convert.ToInt32(pagetota);
						}
						
						List_TransDetail = TransactionManager.GetTransDetailForPag(1, restrictToBacco, GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr, (page - 1) * pageSize, pageSize);

						List<string> retRstTalFee = TransactionManager.GetSumForTransTotalTransCostTotalFee(1, restrictToBacco, true, "", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr);
						lb_transtotal = Convert.ToDouble(retRstTalFee[1]);
						lb_costtotal = Convert.ToDouble(retRstTalFee[2]);
						List<string> retRstTalFeeNoCash = TransactionManager.GetSumForTransTotalTransCostTotalFee(1, restrictToBacco, true, "noCash", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr);
						lb_wechattranstotal = Convert.ToDouble(retRstTalFeeNoCash[1]);
						lb_wechatfee = Convert.ToDouble(retRstTalFeeNoCash[3]);;
					}
					else
					{
						List_TransDetail.Clear();
						page = 0;
					}
				}
				else if (TB_TransCode.Text.Trim() != "" && CB_PayMethod.SelectedIndex == -1)
				{
					// Mode 2 filters on the order number only and passes no pay channel.
					List<string> retRst = TransactionManager.GetSumForTransTotalTransCostTotalFee(2, restrictToBacco, false, "", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), null, begintimeStr, endtimeStr);
					recodetota = Convert.ToInt32(retRst[0]);
					if (recodetota > 0)
					{
						if (page == 0)
						{
							page = 1;
						}
						pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(recodetota) / pageSize));
						if (page > pagetota)
						{
							page = Convert.ToInt32(pagetota);
						}
						List_TransDetail = TransactionManager.GetTransDetailForPag(2, restrictToBacco, GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), null, begintimeStr, endtimeStr, (page - 1) * pageSize, pageSize);

						List<string> retRstTalFee = TransactionManager.GetSumForTransTotalTransCostTotalFee(2, restrictToBacco, true, "", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), null, begintimeStr, endtimeStr);
						lb_transtotal = Convert.ToDouble(retRstTalFee[1]);
						lb_costtotal = Convert.ToDouble(retRstTalFee[2]);
						List<string> retRstTalFeeNoCash = TransactionManager.GetSumForTransTotalTransCostTotalFee(2, restrictToBacco, true, "noCash", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), null, begintimeStr, endtimeStr);
						lb_wechattranstotal = Convert.ToDouble(retRstTalFeeNoCash[1]);
						lb_wechatfee = Convert.ToDouble(retRstTalFeeNoCash[3]);
					}
					else
					{
						List_TransDetail.Clear();
						page = 0;
					}
				}
				else if (TB_TransCode.Text.Trim() != "" && CB_PayMethod.SelectedIndex != -1)
				{
					// Mode 3 filters on both the order number and the pay channel.
					List<string> retRst = TransactionManager.GetSumForTransTotalTransCostTotalFee(3, restrictToBacco, false, "", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr);
					recodetota = Convert.ToInt32(retRst[0]);
					if (recodetota > 0)
					{
						if (page == 0)
						{
							page = 1;
						}
						pagetota = Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(recodetota) / pageSize));
						if (page > pagetota)
						{
							page = Convert.ToInt32(pagetota);
						}
						List_TransDetail = TransactionManager.GetTransDetailForPag(3, restrictToBacco, GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr, (page - 1) * pageSize, pageSize);

						List<string> retRstTalFee = TransactionManager.GetSumForTransTotalTransCostTotalFee(3, restrictToBacco, true, "", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr);
						lb_transtotal = Convert.ToDouble(retRstTalFee[1]);
						lb_costtotal = Convert.ToDouble(retRstTalFee[2]);
						List<string> retRstTalFeeNoCash = TransactionManager.GetSumForTransTotalTransCostTotalFee(3, restrictToBacco, true, "noCash", GlobalVar.Instance.accountid, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr);
						lb_wechattranstotal = Convert.ToDouble(retRstTalFeeNoCash[1]);
						lb_wechatfee = Convert.ToDouble(retRstTalFeeNoCash[3]);
					}
					else
					{
						List_TransDetail.Clear();
						page = 0;
					}
				}
				// The left grid is drawn first, and through dataGridView1_MouseClick it loads and
				// draws the current row's line items. The right grid is then drawn again from
				// List_SubTransDetail, which stays empty when nothing matched.
				dataGridView1Show();
				dataGridView2Show();
			}
		}
		/// <summary>
		///     查询前参数内容检查
		/// </summary>
		/// <returns></returns>
		private bool InputCheck()
		{
			// The codes "15" and "3" choose the kind of check PublicStringHelper.StringCheckChar
			// applies. On the first failing field the user is told, focus moves to that field, and
			// the query does not run.
			if (!PublicStringHelper.StringCheckChar(TP_BeginTime.Text.Trim(), "15"))
			{
				MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form("起止时间段不正确，请重新确定时间段！");
				Mess.ShowDialog();
				Mess.Dispose();
				TP_BeginTime.Focus();
				return false;
			}
			if (!PublicStringHelper.StringCheckChar(TP_EndTime.Text.Trim(), "15"))
			{
				MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form("起止时间段不正确，请重新确定时间段！");
				Mess.ShowDialog();
				Mess.Dispose();
				TP_EndTime.Focus();
				return false;
			}
			if (TB_TransCode.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(TB_TransCode.Text.Trim(), "3"))
			{
				MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form("交易流水号不正确，只允许输入字母和数字，请重新输入！");
				Mess.ShowDialog();
				Mess.Dispose();
				TB_TransCode.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		///     交易订单查询
		/// </summary>
		void dataGridView1Show()
		{
			// Writes the clamped page back so the box shows the page actually displayed, which the
			// paging buttons then step from.
			this.TB_CurrentPage.Text = page.ToString();
			this.LB_PageExplain.Text = string.Format("共{0}页", pagetota.ToString());
			this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", "0", "0", recodetota.ToString());
			if (page > 0)
			{
				// The record range counts the rows actually returned. For example, page 2 at 20
				// per page with 15 rows returned reads 21 to 35.
				this.LB_RecordExplain.Text = string.Format("显示{0}到{1}，共{2}条记录", ((page - 1) * pageSize + 1).ToString(), ((page - 1) * pageSize + (List_TransDetail == null ? 0 : List_TransDetail.Count)).ToString(), recodetota.ToString());
			}
			this.LB_TransTotal.Text = string.Format("交易总金额：￥{0}元", lb_transtotal.ToString("f2"));
			this.LB_WechatTransTotal.Text = string.Format("移动支付交易总金额：￥{0}元", lb_wechattranstotal.ToString("f2"));
			this.LB_CostTotal.Text = string.Format("交易总成本：￥{0}元", lb_costtotal.ToString("f2"));
			this.LB_WechatFee.Text = string.Format("移动手续费：￥{0}元", lb_wechatfee.ToString("f2"));
			// Profit is total minus cost minus mobile fee, for example 500.00 - 320.00 - 3.00 =
			// 177.00, shown with two decimals.
			this.LB_ProfitTotal.Text = string.Format("交易总利润：￥{0}元", (lb_transtotal - lb_costtotal - lb_wechatfee).ToString("f2"));
			// Detaching the source before rebuilding lets the grid drop the old list, and a later
			// assignment rebinds the new one.
			dataGridView1.DataSource = null;
			List_TranscationShow = new List<TranscationShow>();
			if (List_TransDetail != null && List_TransDetail.Count > 0)
			{
				foreach (TransDetail transdetail in List_TransDetail)
				{
					TranscationShow show = new TranscationShow();
					show.clientTransCode = transdetail.clientTransCode;
					show.accountId = transdetail.accountId;
					show.clientId = transdetail.clientId;
					show.clientIdName = "";
					// One client lookup is made per row. The client name stays empty when the
					// client is not found or has no name.
					ShopCashClient Tempcashclient = CashClientManager.GetShopCashClientByID(transdetail.clientId);
					if (Tempcashclient != null && !string.IsNullOrEmpty(Tempcashclient.ClientName))
					{
						show.clientIdName = Tempcashclient.ClientName;
					}
					show.transDesc = transdetail.transDesc;
					show.transTotal = transdetail.transTotal;
					show.strTransTotal = transdetail.transTotal.ToString("f2");
					show.transCostTotal = transdetail.transCostTotal;
					show.strTransCostTotal = transdetail.transCostTotal.ToString("f2");
					show.fee = transdetail.fee;
					show.strFee = transdetail.fee.ToString("f2");
					show.payChannel = transdetail.payChannel;
					// This reverses the query chain. The stored channel flag gives a channel code,
					// which picks the PayMethodShow entry; an unmatched code falls back to the
					// cash entry returned by the lookup.
					show.payChannelName = GetPayMethodShowByTypeCode(GlobalVar.Instance.getPayChannelByPayChanelFlag(transdetail.payChannel).code).TypeName;
					show.transPayMeth = transdetail.transPayMeth;
					show.transPayMethName = "";
					// Only entries with TypeValue "1" get a detailed method label. A transPayMeth
					// of "1" selects the second label, and anything else selects the first.
					if (GetPayMethodShowByTypeCode(GlobalVar.Instance.getPayChannelByPayChanelFlag(transdetail.payChannel).code).TypeValue == "1")
					{
						show.transPayMethName = "刷卡支付";
						if (!string.IsNullOrEmpty(transdetail.transPayMeth) && transdetail.transPayMeth == "1")
						{
							show.transPayMethName = "公众号支付";
						}
					}
					show.customerPayId = transdetail.customerPayId;
					show.srvTransCode = transdetail.srvTransCode;
					show.createUserName = transdetail.createUserName;
					// The stored time is a 14-digit yyyyMMddHHmmss string, and separators are
					// inserted the same way as for the restriction time before parsing.
					show.clientCreateTime = Convert.ToDateTime(transdetail.clientCreateTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
					show.transState = transdetail.transState;
					// transState indexes TransStateShow directly, so only "0" to "2" are accepted
					// and other values throw. isRefund must hold at least two digits: the first
					// indexes TransTypeShow (0 or 1) and the second indexes RefundShow (0 to 2).
					show.transStateName = TransStateShow[Convert.ToInt32(transdetail.transState)].TypeName;
					show.isRefund = transdetail.isRefund;
					show.isRefundNO1Name = TransTypeShow[Convert.ToInt32(transdetail.isRefund[0].ToString())].TypeName;
					show.isRefundNO2Name = RefundShow[Convert.ToInt32(transdetail.isRefund[1].ToString())].TypeName;
					show.refundTransCode = transdetail.refundTransCode;
					show.memberPhone = transdetail.memberPhone;
					show.combinationCode = transdetail.combinationCode;
					List_TranscationShow.Add(show);
				}
			}
			if (List_TranscationShow != null)
			{
				if (List_TranscationShow.Count > 0)
				{
					// Column names are the TranscationShow property names. Most numeric columns
					// are hidden in favour of their two-decimal string twins, and the fee is
					// hidden in both forms.
					this.dataGridView1.DataSource = List_TranscationShow;
					dataGridView1.Columns["clientTransCode"].HeaderText = "订单号";
					dataGridView1.Columns["accountId"].HeaderText = "帐户ID";
					dataGridView1.Columns["clientId"].HeaderText = "收银台ID";
					dataGridView1.Columns["clientIdName"].HeaderText = "收银台";
					dataGridView1.Columns["transDesc"].HeaderText = "描述";
					dataGridView1.Columns["transTotal"].HeaderText = "交易金额";
					dataGridView1.Columns["strTransTotal"].HeaderText = "交易金额";
					dataGridView1.Columns["transCostTotal"].HeaderText = "成本";
					dataGridView1.Columns["strTransCostTotal"].HeaderText = "成本";
					dataGridView1.Columns["fee"].HeaderText = "手续费";
					dataGridView1.Columns["strFee"].HeaderText = "手续费";
					dataGridView1.Columns["payChannel"].HeaderText = "交易方式ID";
					dataGridView1.Columns["payChannelName"].HeaderText = "交易方式";
					dataGridView1.Columns["transPayMeth"].HeaderText = "详细方式ID";
					dataGridView1.Columns["transPayMethName"].HeaderText = "详细方式";
					dataGridView1.Columns["customerPayId"].HeaderText = "客户ID";
					dataGridView1.Columns["srvTransCode"].HeaderText = "后台订单号";
					dataGridView1.Columns["createUserName"].HeaderText = "交易人";
					dataGridView1.Columns["clientCreateTime"].HeaderText = "交易时间";
					dataGridView1.Columns["transState"].HeaderText = "交易状态ID";
					dataGridView1.Columns["transStateName"].HeaderText = "交易状态";
					dataGridView1.Columns["isRefund"].HeaderText = "是否退款ID";
					dataGridView1.Columns["isRefundNO1Name"].HeaderText = "订单类型";
					dataGridView1.Columns["isRefundNO2Name"].HeaderText = "是否退款";
					dataGridView1.Columns["refundTransCode"].HeaderText = "退款原交易订单";
					dataGridView1.Columns["memberPhone"].HeaderText = "会员手机号";
					dataGridView1.Columns["combinationCode"].HeaderText = "组合支付ID";

					dataGridView1.Columns["accountId"].Visible = false;
					dataGridView1.Columns["clientId"].Visible = false;
					dataGridView1.Columns["transTotal"].Visible = false;
					dataGridView1.Columns["transCostTotal"].Visible = false;
					dataGridView1.Columns["fee"].Visible = false;
					dataGridView1.Columns["strFee"].Visible = false;
					dataGridView1.Columns["payChannel"].Visible = false;
					dataGridView1.Columns["transPayMeth"].Visible = false;
					dataGridView1.Columns["transPayMethName"].Visible = false;
					dataGridView1.Columns["customerPayId"].Visible = false;
					dataGridView1.Columns["transState"].Visible = false;
					dataGridView1.Columns["isRefund"].Visible = false;
					dataGridView1.Columns["srvTransCode"].Visible = false;
					dataGridView1.Columns["clientCreateTime"].Width = 160;
					dataGridView1.ReadOnly = true;

					// Hides the cost column when parameter "19" is "1", matching the hidden cost
					// and profit labels.
					if (this.displaycost == "1")
					{
						this.dataGridView1.Columns["strTransCostTotal"].Visible = false;
					}

					// Loads the line items for the grid's current row right after binding, so the
					// right grid shows an order without a click.
					dataGridView1_MouseClick(null, null);
				}
				else
				{
					// When no display rows were built, both order lists are reset to empty so
					// later refund or key handling sees no stale rows.
					List_TransDetail = new List<TransDetail>();
					List_TranscationShow = new List<TranscationShow>();
				}
			}
		}

		/// <summary>
		///     具体交易明细
		/// </summary>
		void dataGridView2Show()
		{
			// Rebuilds the right grid from List_SubTransDetail. That list is filled by
			// dataGridView1_MouseClick for the selected order, or emptied by BT_FindCom_Click.
			this.dataGridView2.DataSource = null;
			List_SubTransDetailShow = new List<SubTransDetailShow>();
			if (List_SubTransDetail != null && List_SubTransDetail.Count > 0)
			{
				foreach (SubTransDetail sub in List_SubTransDetail)
				{
					// Items with this fixed code are shown under a fixed name with no unit or size
					// and blank cost text. They skip the product lookup entirely.
					if (sub.comCode == "000000000000000000")
					{
						SubTransDetailShow show = new SubTransDetailShow();
						show.subTransCode = sub.subTransCode;
						show.accountId = sub.accountId;
						show.clientTransCode = sub.clientTransCode;
						show.comCode = sub.comCode;
						show.comName = "优惠立减";
						show.comUnit = "";
						show.comSize = "";
						show.transNumber = sub.transNumber;
						show.strTransNumber = sub.transNumber.ToString("f2");
						show.transPrice = sub.transPrice;
						show.strTransPrice = sub.transPrice.ToString("f2");
						show.transTotal = sub.transTotal;
						show.strTransTotal = sub.transTotal.ToString("f2");
						show.transCost = sub.transCost;
						show.strTransCost = "";
						show.transCostTotal = sub.transCostTotal;
						show.strTransCostTotal = "";
						show.combinationCode = sub.combinationCode;
						show.isRefund = sub.isRefund;
						show.isRefundNO1Name = TransTypeShow[Convert.ToInt32(sub.isRefund[0].ToString())].TypeName;
						show.isRefundNO2Name = RefundShow[Convert.ToInt32(sub.isRefund[1].ToString())].TypeName;
						show.refundNumber = sub.refundNumber;
						show.strRefundNumber = sub.refundNumber.ToString("f2");
						List_SubTransDetailShow.Add(show);
					}
					else
					{
						// A new business object and one product lookup are created for each line
						// item, so an order with many items makes one query per item.
						ClientBusinessBLL.ClientBLLBaseOp Client_Op = new ClientBusinessBLL.ClientBLLBaseOp();

						SubTransDetailShow show = new SubTransDetailShow();
						show.subTransCode = sub.subTransCode;
						show.accountId = sub.accountId;
						show.clientTransCode = sub.clientTransCode;
						show.comCode = sub.comCode;
						show.comName = sub.comName;
						Shop_ComInfo shopcomInfo = new Shop_ComInfo();
						shopcomInfo = Client_Op.GetProductInfoByID(sub.comCode, this.LB_ShopID.Text);
						// When the shop has no product name for the code, the name saved with the
						// item is kept and unit and size stay unset.
						if (shopcomInfo.ComName != null)
						{
							show.comName = shopcomInfo.ComName;
							show.comUnit = shopcomInfo.ComUnit;
							show.comSize = shopcomInfo.ComSize;
						}
						show.transNumber = sub.transNumber;
						show.strTransNumber = sub.transNumber.ToString("f2");
						show.transPrice = sub.transPrice;
						show.strTransPrice = sub.transPrice.ToString("f2");
						show.transTotal = sub.transTotal;
						show.strTransTotal = sub.transTotal.ToString("f2");
						show.transCost = sub.transCost;
						show.strTransCost = sub.transCost.ToString("f2");
						show.transCostTotal = sub.transCostTotal;
						show.strTransCostTotal = sub.transCostTotal.ToString("f2");
						show.combinationCode = sub.combinationCode;
						show.isRefund = sub.isRefund;
						show.isRefundNO1Name = TransTypeShow[Convert.ToInt32(sub.isRefund[0].ToString())].TypeName;
						show.isRefundNO2Name = RefundShow[Convert.ToInt32(sub.isRefund[1].ToString())].TypeName;
						show.refundNumber = sub.refundNumber;
						show.strRefundNumber = sub.refundNumber.ToString("f2");
						List_SubTransDetailShow.Add(show);
					}
				}
			}
			if (List_SubTransDetailShow != null)
			{
				if (List_SubTransDetailShow.Count > 0)
				{
					this.dataGridView2.DataSource = List_SubTransDetailShow;
					// Of these columns, only sequence, order number, name, unit, size, quantity,
					// price, cost, cost subtotal, refund state and refunded quantity stay visible.
					dataGridView2.Columns["subTransCode"].HeaderText = "序号";
					dataGridView2.Columns["accountId"].HeaderText = "账户ID";
					dataGridView2.Columns["accountId"].Visible = false;
					dataGridView2.Columns["clientTransCode"].HeaderText = "订单号";
					dataGridView2.Columns["comCode"].HeaderText = "商品编码";
					dataGridView2.Columns["comCode"].Visible = false;
					dataGridView2.Columns["comName"].HeaderText = "商品名称";
					dataGridView2.Columns["comUnit"].HeaderText = "商品单位";
					dataGridView2.Columns["comSize"].HeaderText = "商品规格";
					dataGridView2.Columns["transNumber"].HeaderText = "交易数量";
					dataGridView2.Columns["transNumber"].Visible = false;
					dataGridView2.Columns["strTransNumber"].HeaderText = "交易数量";
					dataGridView2.Columns["transPrice"].HeaderText = "交易单价";
					dataGridView2.Columns["transPrice"].Visible = false;
					dataGridView2.Columns["strTransPrice"].HeaderText = "交易单价";
					dataGridView2.Columns["transTotal"].HeaderText = "交易小计";
					dataGridView2.Columns["transTotal"].Visible = false;
					dataGridView2.Columns["strTransTotal"].HeaderText = "交易小计";
					dataGridView2.Columns["strTransTotal"].Visible = false;
					dataGridView2.Columns["transCost"].HeaderText = "成本";
					dataGridView2.Columns["transCost"].Visible = false;
					dataGridView2.Columns["strTransCost"].HeaderText = "成本";
					dataGridView2.Columns["transCostTotal"].HeaderText = "成本小计";
					dataGridView2.Columns["transCostTotal"].Visible = false;
					dataGridView2.Columns["strTransCostTotal"].HeaderText = "成本小计";
					dataGridView2.Columns["combinationCode"].HeaderText = "组合支付ID";
					dataGridView2.Columns["combinationCode"].Visible = false;
					dataGridView2.Columns["isRefund"].HeaderText = "是否退款ID";
					dataGridView2.Columns["isRefund"].Visible = false;
					dataGridView2.Columns["isRefundNO1Name"].HeaderText = "订单类型";
					dataGridView2.Columns["isRefundNO1Name"].Visible = false;
					dataGridView2.Columns["isRefundNO2Name"].HeaderText = "是否退款";
					dataGridView2.Columns["refundNumber"].HeaderText = "退款数量";
					dataGridView2.Columns["refundNumber"].Visible = false;
					dataGridView2.Columns["strRefundNumber"].HeaderText = "已退款数量";
					
					dataGridView2.Columns["comName"].Width = 240;
					dataGridView2.ReadOnly = true;
					// Hides both cost columns under the same parameter rule as the left grid.
					if (this.displaycost == "1")
					{
						this.dataGridView2.Columns["strTransCost"].Visible = false;
						this.dataGridView2.Columns["strTransCostTotal"].Visible = false;
					}
				}
				else
				{
					// When no line items were shown, both item lists are reset to empty before
					// printing can read them.
					List_SubTransDetail = new List<SubTransDetail>();
					List_SubTransDetailShow = new List<SubTransDetailShow>();
				}
			}
		}

		/// <summary>
		///     交易付款方式列表
		/// </summary>
		private void GetList_PayMethodShow()
		{
			// The pay method table serves both the combo box and code lookups. TypeValue is the
			// combo value, and TypeCode links to the pay channels in GlobalVar.
			PayMethodShow = new List<TypeShow>();
			TypeShow amount = new TypeShow();
			amount.TypeValue = "0";
			amount.TypeName = "现金支付";
			amount.TypeCode = "amount";
			PayMethodShow.Add(amount);
			TypeShow weixin = new TypeShow();
			weixin.TypeValue = "1";
			weixin.TypeName = "微信支付";
			weixin.TypeCode = "wx";
			PayMethodShow.Add(weixin);
			TypeShow appy = new TypeShow();
			appy.TypeValue = "2";
			appy.TypeName = "支付宝支付";
			appy.TypeCode = "Alipay";
			PayMethodShow.Add(appy);
		}

		//根据交易流水号获取交易付款方式
		public TypeShow GetPayMethodShowByTypeValue(string typeValue)
		{
			// Linear search by value. An unknown value returns a new cash entry rather than null,
			// so callers never get null and an unmatched value is treated as cash.
			for (int i = 0; i < PayMethodShow.Count; i++)
			{
				if (PayMethodShow[i].TypeValue == typeValue)
				{
					return PayMethodShow[i];
				}
			}
            TypeShow amount = new TypeShow
            {
                TypeValue = "0",
                TypeName = "现金支付",
                TypeCode = "amount"
            };
            return amount;
		}

		//根据code获取交易付款方式
		public TypeShow GetPayMethodShowByTypeCode(string typeCode)
		{
			// The same search keyed by TypeCode, with the same cash fallback for unknown codes.
			for (int i = 0; i < PayMethodShow.Count; i++)
			{
				if (PayMethodShow[i].TypeCode == typeCode)
				{
					return PayMethodShow[i];
				}
			}
            TypeShow amount = new TypeShow
            {
                TypeValue = "0",
                TypeName = "现金支付",
                TypeCode = "amount"
            };
		    return amount;
		}

		/// <summary>
		///     交易状态转换
		/// </summary>
		private void GetList_TransStateShow()
		{
			// Position equals code: index 0 means success, 1 failure and 2 processing, because
			// dataGridView1Show indexes this table by the parsed transState.
			TransStateShow = new List<TypeShow>();
			TypeShow amount = new TypeShow();
			amount.TypeValue = "0";
			amount.TypeName = "交易成功";
			TransStateShow.Add(amount);
			TypeShow amount1 = new TypeShow();
			amount1.TypeValue = "1";
			amount1.TypeName = "交易失败";
			TransStateShow.Add(amount1);
			TypeShow amount2 = new TypeShow();
			amount2.TypeValue = "2";
			amount2.TypeName = "处理中";
			TransStateShow.Add(amount2);
		}

		/// <summary>
		///     订单类型转换
		/// </summary>
		private void GetList_TransTypeShow()
		{
			// Indexed by the first isRefund digit: 0 is a sale order and 1 is a refund order.
			TransTypeShow = new List<TypeShow>();
			TypeShow amount = new TypeShow();
			amount.TypeValue = "0";
			amount.TypeName = "交易订单";
			TransTypeShow.Add(amount);
			TypeShow amount1 = new TypeShow();
			amount1.TypeValue = "1";
			amount1.TypeName = "退款订单";
			TransTypeShow.Add(amount1);
		}

		/// <summary>
		///     是否退款状态转换
		/// </summary>
		private void GetList_RefundShow()
		{
			// Indexed by the second isRefund digit: 0 means none, 1 full refund and 2 partial
			// refund. BT_Refund_Click allows a further refund only for 0 and 2.
			RefundShow = new List<TypeShow>();
			TypeShow amount = new TypeShow();
			amount.TypeValue = "0";
			amount.TypeName = "无";
			RefundShow.Add(amount);
			TypeShow amount1 = new TypeShow();
			amount1.TypeValue = "1";
			amount1.TypeName = "全额退款";
			RefundShow.Add(amount1);
			TypeShow amount2 = new TypeShow();
			amount2.TypeValue = "2";
			amount2.TypeName = "部分退款";
			RefundShow.Add(amount2);
		}

		/// <summary>
		///     每页显示条数列表
		/// </summary>
		private void GetList_PageSizeShow()
		{
			// Page sizes for CB_PageSize. TypeName and TypeValue are equal, so the combo text
			// parses straight to the page size.
			PageSizeShow = new List<TypeShow>();
			TypeShow amount = new TypeShow();
			amount.TypeValue = "20";
			amount.TypeName = "20";
			PageSizeShow.Add(amount);
			TypeShow amount1 = new TypeShow();
			amount1.TypeValue = "30";
			amount1.TypeName = "30";
			PageSizeShow.Add(amount1);
			TypeShow amount2 = new TypeShow();
			amount2.TypeValue = "50";
			amount2.TypeName = "50";
			PageSizeShow.Add(amount2);
			TypeShow amount3 = new TypeShow();
			amount3.TypeValue = "100";
			amount3.TypeName = "100";
			PageSizeShow.Add(amount3);
		}

		/// <summary>
		///     退款方式转换
		/// </summary>
		private void GetList_RefundMethShow()
		{
			// Refund methods laid out like the pay methods, with values 0 to 2 and the same type
			// codes.
			RefundMethShow = new List<TypeShow>();
			TypeShow amount = new TypeShow();
			amount.TypeValue = "0";
			amount.TypeName = "现金退款";
			amount.TypeCode = "amount";
			RefundMethShow.Add(amount);
			TypeShow weixin = new TypeShow();
			weixin.TypeValue = "1";
			weixin.TypeName = "微信退款";
			weixin.TypeCode = "wx";
			RefundMethShow.Add(weixin);
			TypeShow appy = new TypeShow();
			appy.TypeValue = "2";
			appy.TypeName = "支付宝退款";
			appy.TypeCode = "Alipay";
			RefundMethShow.Add(appy);
		}

		//根据code获取退款方式
		public TypeShow GetRefundMethShowByTypeCode(string typeCode)
		{
			// Returns a new cash-refund entry when no code matches, never null.
			for (int i = 0; i < RefundMethShow.Count; i++)
			{
				if (RefundMethShow[i].TypeCode == typeCode)
				{
					return RefundMethShow[i];
				}
			}
            TypeShow amount = new TypeShow
            {
                TypeValue = "0",
                TypeName = "现金退款",
                TypeCode = "amount"
            };
		    return amount;
		}

		/// <summary>
		///     付款方式下拉列表
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CB_PayMethod_DropDown(object sender, EventArgs e)
		{
			// The combo is bound only when it first drops down. Until then SelectedIndex stays -1,
			// and every query, export and day ticket runs without a pay filter.
			this.CB_PayMethod.DataSource = PayMethodShow;
			this.CB_PayMethod.DisplayMember = "TypeName";
			this.CB_PayMethod.ValueMember = "TypeValue";
		}

		/// <summary>
		///     执行交易退款
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BT_Refund_Click(object sender, EventArgs e)
		{
			// Refund rules checked before the dialog opens. The row must be a sale order (first
			// isRefund digit '0') in success state and not fully refunded (second digit 0 or 2).
			// It must also have a positive total and pass the age check below.
			dataGridView1.Focus();
			if (dataGridView1.CurrentRow != null)
			{
				TransDetail trans = new TransDetail();
				// The grid row index is used as an index into List_TransDetail. This works because
				// the display rows were built from that list one for one and in the same order.
				trans = List_TransDetail[dataGridView1.CurrentRow.Index];
				if (trans.isRefund[0] != '0' || trans.transState != "0")
				{
					MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form("此订单不是交易订单或者交易状态不正常，不能退款！");
					Mess.ShowDialog();
					Mess.Dispose();
					return;
				}
				else
				{
					if (trans.isRefund[1] != '0' && trans.isRefund[1] != '2')
					{
						MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form("此交易已经完全退款，不能再次退款，请检查！");
						Mess.ShowDialog();
						Mess.Dispose();
						return;
					}
					else if (trans.transTotal <= 0)
					{
						MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form("交易金额小于等于0，无法退款！");
						Mess.ShowDialog();
						Mess.Dispose();
						return;
					}
				}
				DateTime nowDatetime = DateTime.Now;
				DateTime clientDatetime = Convert.ToDateTime(trans.clientCreateTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
				// Only calendar years are compared. A sale in year Y can still be refunded
				// anywhere in year Y+5 and is refused from the start of Y+6.
				if (nowDatetime.Year - clientDatetime.Year > 5)
				{
					MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form("交易时间超过5年，无法退款！");
					Mess.ShowDialog();
					Mess.Dispose();
					return;
				}
				// After the refund dialog closes, the list is requeried so the new refund order
				// and the changed refund states appear.
				TransRefund_Form Tmc = new TransRefund_Form(trans);
				Tmc.ShowDialog();
				Tmc.Dispose();
				BT_FindCom_Click(null, null);
			}
			else
			{
				MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form("请先选择要退款的交易！");
				Mess.ShowDialog();
				Mess.Dispose();
			}
		}

		/// <summary>
		/// Loads the selected order's line items, taking the first cell of the current row as the
		/// order number. It is also called directly with null arguments after binding and after
		/// arrow-key moves. With no current row, the item list is left empty and the right grid is
		/// not redrawn here.
		/// </summary>
		private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
		{
			ClientBusinessBLL.ClientBLLBaseOp Client_Op = null;
			List_SubTransDetail = new List<SubTransDetail>();
			if (dataGridView1.CurrentRow != null)
			{
				Client_Op = new ClientBusinessBLL.ClientBLLBaseOp();
				List_SubTransDetail = Client_Op.GetSubTransDetail(this.LB_AccountID.Text, dataGridView1.CurrentRow.Cells[0].Value.ToString());
				dataGridView2Show();
			}
		}

		private void BT_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		//加载双线缓冲绘图
		void DoubleBuffer(Control control)
		{
			// Turns on the non-public DoubleBuffered property through reflection for the listed
			// control types. Types are matched by exact type name, so subclasses are skipped.
			// Panels, split containers, tab controls and tab pages are searched recursively for
			// more controls.
			foreach (Control con in control.Controls)
			{
				Type tp = con.GetType();
				if (tp.Name.Equals("Button") || tp.Name.Equals("TextBox") || tp.Name.Equals("Label") || tp.Name.Equals("DateTimePicker") || tp.Name.Equals("Panel") || tp.Name.Equals("DataGridView") || tp.Name.Equals("SplitterPanel") || tp.Name.Equals("TabControl") || tp.Name.Equals("Label") || tp.Name.Equals("SplitContainer"))
				{
					PropertyInfo pi = tp.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
					pi.SetValue(con, true, null);
					if (tp.Name.Equals("Panel") || tp.Name.Equals("SplitterPanel") || tp.Name.Equals("TabControl") || tp.Name.Equals("SplitContainer"))
					{
						DoubleBuffer(con);
					}
				}
				else
				{
					if (tp.Name.Equals("TabPage"))
					{
						DoubleBuffer(con);
					}
				}
			}
		}

		//加载双线缓冲绘图
		private void set_load()
		{
			// Any failure while enabling buffering is swallowed, and the form keeps painting
			// normally.
			try
			{
				this.DoubleBuffered = true;//设置本窗体
				this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true); // 禁止擦除背景.
				this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true); // 双缓冲
				this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true); // 双缓冲
				DoubleBuffer(this);//设置本窗体的子控件双缓冲
			}
			catch
			{
			}
		}

		/// <summary>
		/// Buffering is enabled on Load, after the constructor has created and placed every child
		/// control.
		/// </summary>
		private void GetTransDetail_Form_Load(object sender, EventArgs e)
		{
			set_load();
		}

		/// <summary>
		/// Styling for the left grid. The header size mode is assigned several times; the last
		/// assignment, DisableResizing, is the one that stays.
		/// </summary>
		void listprintstyle()
		{
			dataGridView1.RowHeadersVisible = true;
			dataGridView1.EnableHeadersVisualStyles = false;
			dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			dataGridView1.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			dataGridView1.ShowCellToolTips = true;

			dataGridView1.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");//设置背景色
			dataGridView1.GridColor = ColorTranslator.FromHtml("#E5E5E5");//设置网格线颜色
			dataGridView1.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");//设置默认行背景色
			dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");//设置交替行背景色

			dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
			dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
			dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
			dataGridView1.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");

			dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
			dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;


			//设置列标题不可调整
			dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			this.dataGridView1.ColumnHeadersHeight = 38;
			this.dataGridView1.RowTemplate.Height = 48;

			//设置列标题居中对齐
			dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// This runs before any data source is bound, when the grid has no columns, so header
			// centring actually comes from ColumnHeadersDefaultCellStyle.
			for (int i = 0; i < dataGridView1.ColumnCount; i++)
			{
				dataGridView1.Columns[i].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			}
			//设置行数据居中对齐
			dataGridView1.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridView1.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

			dataGridView1.ReadOnly = true;
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AllowUserToResizeColumns = true;
			dataGridView1.AllowUserToResizeRows = true;
			dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Both;

			//禁止标题栏修改
			dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		}
		/// <summary>
		/// The same styling for the right grid, except with a row height of 38 instead of 48.
		/// </summary>
		void listprintstyle2()
		{
			dataGridView2.RowHeadersVisible = true;
			dataGridView2.EnableHeadersVisualStyles = false;
			dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			dataGridView2.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			dataGridView2.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			dataGridView2.ShowCellToolTips = true;

			dataGridView2.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");//设置背景色
			dataGridView2.GridColor = ColorTranslator.FromHtml("#E5E5E5");//设置网格线颜色
			dataGridView2.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");//设置默认行背景色
			dataGridView2.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");//设置交替行背景色

			dataGridView2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
			dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
			dataGridView2.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
			dataGridView2.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");

			dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
			dataGridView2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;


			//设置列标题不可调整
			dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			this.dataGridView2.ColumnHeadersHeight = 38;
			this.dataGridView2.RowTemplate.Height = 38;

			//设置列标题居中对齐
			dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			for (int i = 0; i < dataGridView2.ColumnCount; i++)
			{
				dataGridView2.Columns[i].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			}
			//设置行数据居中对齐
			dataGridView2.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridView2.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridView2.ReadOnly = true;
			dataGridView2.AllowUserToAddRows = false;
			dataGridView2.AllowUserToResizeColumns = true;
			dataGridView2.AllowUserToResizeRows = true;
			dataGridView2.ScrollBars = System.Windows.Forms.ScrollBars.Both;

			//禁止标题栏修改
			dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

		}

		/// <summary>
		/// Style "1" recolours the form black and "2" blue; any other value keeps the designer
		/// colours. SetHighLight later swaps these back and fore colours, so the theme must be set
		/// before the first highlight.
		/// </summary>
		void SetInterfaceStyle()
		{
			switch (GlobalVar.Instance.interfacestyletype)
			{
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
						this.label7.ForeColor = Color.White;
						this.label8.ForeColor = Color.White;
						this.label9.ForeColor = Color.White;
						this.label10.ForeColor = Color.White;
						this.label11.ForeColor = Color.White;
						this.LB_PageExplain.ForeColor = Color.White;
						this.LB_RecordExplain.ForeColor = Color.White;
						this.LB_TransTotal.ForeColor = Color.White;
						this.LB_WechatTransTotal.ForeColor = Color.White;
						this.LB_CostTotal.ForeColor = Color.White;
						this.LB_WechatFee.ForeColor = Color.White;
						this.LB_ProfitTotal.ForeColor = Color.White;
						this.TB_TransCode.ForeColor = Color.White;
						this.TB_TransCode.BackColor = Color.Black;
						this.TB_CurrentPage.ForeColor = Color.White;
						this.TB_CurrentPage.BackColor = Color.Black;
						this.CB_PayMethod.BackColor = Color.Black;
						this.CB_PayMethod.ForeColor = Color.White;
						this.CB_PageSize.BackColor = Color.Black;
						this.CB_PageSize.ForeColor = Color.White;
						this.BT_Cancel.BackColor = Color.Black;
						this.BT_Cancel.ForeColor = Color.White;
						this.BT_FindCom.BackColor = Color.Black;
						this.BT_FindCom.ForeColor = Color.White;
						this.BT_Monthly.BackColor = Color.Black;
						this.BT_Monthly.ForeColor = Color.White;
						this.BT_Weekly.BackColor = Color.Black;
						this.BT_Weekly.ForeColor = Color.White;
						this.BT_Daily.BackColor = Color.Black;
						this.BT_Daily.ForeColor = Color.White;
						this.BT_Refund.BackColor = Color.Black;
						this.BT_Refund.ForeColor = Color.White;
						this.BT_TransStateUpdate.BackColor = Color.Black;
						this.BT_TransStateUpdate.ForeColor = Color.White;
						this.BT_ToExcel.BackColor = Color.Black;
						this.BT_ToExcel.ForeColor = Color.White;
						this.BT_PrintTicket.BackColor = Color.Black;
						this.BT_PrintTicket.ForeColor = Color.White;
						this.BT_PrintDayTicket.BackColor = Color.Black;
						this.BT_PrintDayTicket.ForeColor = Color.White;
						this.BT_FirstPage.BackColor = Color.Black;
						this.BT_FirstPage.ForeColor = Color.White;
						this.BT_PreviousPage.BackColor = Color.Black;
						this.BT_PreviousPage.ForeColor = Color.White;
						this.BT_NextPage.BackColor = Color.Black;
						this.BT_NextPage.ForeColor = Color.White;
						this.BT_LastPage.BackColor = Color.Black;
						this.BT_LastPage.ForeColor = Color.White;
						this.BT_JumpPage.BackColor = Color.Black;
						this.BT_JumpPage.ForeColor = Color.White;
						this.dataGridView1.BackgroundColor = Color.Black;
						this.dataGridView1.ForeColor = Color.Black;
						this.dataGridView1.EnableHeadersVisualStyles = false; //禁用列头的可视化风格  
						this.dataGridView1.DefaultCellStyle.BackColor = Color.Black;    //对应单元格的背景色  
						this.dataGridView1.DefaultCellStyle.ForeColor = Color.White;    //对应单元格的前景色  
						this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Black; //列头的背景色  
						this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; //列头的前景色  
						this.dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Black; //自动标号列的背景
						this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White; //自动标号列的背景
						this.dataGridView2.BackgroundColor = Color.Black;
						this.dataGridView2.ForeColor = Color.Black;
						this.dataGridView2.EnableHeadersVisualStyles = false; //禁用列头的可视化风格  
						this.dataGridView2.DefaultCellStyle.BackColor = Color.Black;    //对应单元格的背景色  
						this.dataGridView2.DefaultCellStyle.ForeColor = Color.White;    //对应单元格的前景色  
						this.dataGridView2.ColumnHeadersDefaultCellStyle.BackColor = Color.Black; //列头的背景色  
						this.dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; //列头的前景色  
						this.dataGridView2.RowHeadersDefaultCellStyle.BackColor = Color.Black; //自动标号列的背景
						this.dataGridView2.RowHeadersDefaultCellStyle.ForeColor = Color.White; //自动标号列的背景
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
						this.label7.ForeColor = Color.White;
						this.label8.ForeColor = Color.White;
						this.label9.ForeColor = Color.White;
						this.label10.ForeColor = Color.White;
						this.label11.ForeColor = Color.White;
						this.LB_PageExplain.ForeColor = Color.White;
						this.LB_RecordExplain.ForeColor = Color.White;
						this.LB_TransTotal.ForeColor = Color.White;
						this.LB_WechatTransTotal.ForeColor = Color.White;
						this.LB_CostTotal.ForeColor = Color.White;
						this.LB_WechatFee.ForeColor = Color.White;
						this.LB_ProfitTotal.ForeColor = Color.White;
						this.TB_TransCode.ForeColor = Color.White;
						this.TB_TransCode.BackColor = Color.Blue;
						this.TB_CurrentPage.ForeColor = Color.White;
						this.TB_CurrentPage.BackColor = Color.Blue;
						this.CB_PayMethod.BackColor = Color.Blue;
						this.CB_PayMethod.ForeColor = Color.White;
						this.CB_PageSize.BackColor = Color.Blue;
						this.CB_PageSize.ForeColor = Color.White;
						this.BT_Cancel.BackColor = Color.Blue;
						this.BT_Cancel.ForeColor = Color.White;
						this.BT_FindCom.BackColor = Color.Blue;
						this.BT_FindCom.ForeColor = Color.White;
						this.BT_Monthly.BackColor = Color.Blue;
						this.BT_Monthly.ForeColor = Color.White;
						this.BT_Weekly.BackColor = Color.Blue;
						this.BT_Weekly.ForeColor = Color.White;
						this.BT_Daily.BackColor = Color.Blue;
						this.BT_Daily.ForeColor = Color.White;
						this.BT_Refund.BackColor = Color.Blue;
						this.BT_Refund.ForeColor = Color.White;
						this.BT_TransStateUpdate.BackColor = Color.Blue;
						this.BT_TransStateUpdate.ForeColor = Color.White;
						this.BT_ToExcel.BackColor = Color.Blue;
						this.BT_ToExcel.ForeColor = Color.White;
						this.BT_PrintTicket.BackColor = Color.Blue;
						this.BT_PrintTicket.ForeColor = Color.White;
						this.BT_PrintDayTicket.BackColor = Color.Blue;
						this.BT_PrintDayTicket.ForeColor = Color.White;
						this.BT_FirstPage.BackColor = Color.Blue;
						this.BT_FirstPage.ForeColor = Color.White;
						this.BT_PreviousPage.BackColor = Color.Blue;
						this.BT_PreviousPage.ForeColor = Color.White;
						this.BT_NextPage.BackColor = Color.Blue;
						this.BT_NextPage.ForeColor = Color.White;
						this.BT_LastPage.BackColor = Color.Blue;
						this.BT_LastPage.ForeColor = Color.White;
						this.BT_JumpPage.BackColor = Color.Blue;
						this.BT_JumpPage.ForeColor = Color.White;
						this.dataGridView1.BackgroundColor = Color.Blue;
						this.dataGridView1.ForeColor = Color.Blue;
						this.dataGridView1.EnableHeadersVisualStyles = false; //禁用列头的可视化风格  
						this.dataGridView1.DefaultCellStyle.BackColor = Color.Blue;    //对应单元格的背景色  
						this.dataGridView1.DefaultCellStyle.ForeColor = Color.White;    //对应单元格的前景色  
						this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue; //列头的背景色  
						this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; //列头的前景色  
						this.dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.Blue; //自动标号列的背景
						this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor = Color.White; //自动标号列的背景
						this.dataGridView2.BackgroundColor = Color.Blue;
						this.dataGridView2.ForeColor = Color.Blue;
						this.dataGridView2.EnableHeadersVisualStyles = false; //禁用列头的可视化风格  
						this.dataGridView2.DefaultCellStyle.BackColor = Color.Blue;    //对应单元格的背景色  
						this.dataGridView2.DefaultCellStyle.ForeColor = Color.White;    //对应单元格的前景色  
						this.dataGridView2.ColumnHeadersDefaultCellStyle.BackColor = Color.Blue; //列头的背景色  
						this.dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; //列头的前景色  
						this.dataGridView2.RowHeadersDefaultCellStyle.BackColor = Color.Blue; //自动标号列的背景
						this.dataGridView2.RowHeadersDefaultCellStyle.ForeColor = Color.White; //自动标号列的背景
						break;
					}
			}
		}

		//绘制边框
		private void dataGridView1_Paint(object sender, PaintEventArgs e)
		{
			// With a non-default style, a one-pixel white border is drawn. The rectangle is width
			// - 1 by height - 1 so the right and bottom lines fall inside the grid.
			if (GlobalVar.Instance.interfacestyletype != "0")
			{
				e.Graphics.DrawRectangle(Pens.White, new Rectangle(0, 0, dataGridView1.Width - 1, dataGridView1.Height - 1));
			}
		}

		//绘制边框
		private void dataGridView2_Paint(object sender, PaintEventArgs e)
		{
			// The same border rule for the right grid.
			if (GlobalVar.Instance.interfacestyletype != "0")
			{
				e.Graphics.DrawRectangle(Pens.White, new Rectangle(0, 0, dataGridView2.Width - 1, dataGridView2.Height - 1));
			}
		}

		/// <summary>
		/// Clears the export confirmation and reruns the query with the current filters.
		/// </summary>
		private void FormReset()
		{
			this.isconfirm = false;
			BT_FindCom_Click(null, null);
		}

		/// <summary>
		/// A page-size change requeries at the current page number, which BT_FindCom_Click clamps
		/// to the new page count.
		/// </summary>
		private void CB_PageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			BT_FindCom_Click(sender, e);
		}

		private void BT_FirstPage_Click(object sender, EventArgs e)
		{
			// Always requests page 1; the query turns this into 0 when nothing matches.
			TB_CurrentPage.Text = "1";
			BT_FindCom_Click(sender, e);
		}

		private void BT_PreviousPage_Click(object sender, EventArgs e)
		{
			if (this.TB_CurrentPage.Text == "")
			{
				this.TB_CurrentPage.Text = "0";
			}
			// Steps back one page. From page 1 the result 0 is raised back to 1. From an empty or
			// 0 box the result -1 becomes 0, which the query turns into page 1 when there are
			// matches.
			int Page = Convert.ToInt32(this.TB_CurrentPage.Text) - 1;
			if (Page < 0)
			{
				Page = 0;
			}
			else if (Page == 0)
			{
				Page = 1;
			}
			this.TB_CurrentPage.Text = Page.ToString();
			BT_FindCom_Click(sender, e);
		}

		private void BT_NextPage_Click(object sender, EventArgs e)
		{
			if (this.TB_CurrentPage.Text == "")
			{
				this.TB_CurrentPage.Text = "0";
			}
			// Steps forward without an upper check. A page past the end is clamped by
			// BT_FindCom_Click, so pressing next on the last page shows the last page again.
			int Page = Convert.ToInt32(this.TB_CurrentPage.Text) + 1;
			if (Page < 0)
			{
				Page = 0;
			}
			else if (Page == 0)
			{
				Page = 1;
			}
			this.TB_CurrentPage.Text = Page.ToString();
			BT_FindCom_Click(sender, e);
		}

		private void BT_LastPage_Click(object sender, EventArgs e)
		{
			// pagetota holds the page count from the previous query, so this requests the last
			// page as known then; the query clamps it if the count has shrunk.
			TB_CurrentPage.Text = pagetota.ToString();
			BT_FindCom_Click(sender, e);
		}

		private void BT_JumpPage_Click(object sender, EventArgs e)
		{
			if (this.TB_CurrentPage.Text == "")
			{
				this.TB_CurrentPage.Text = "0";
			}
			// Goes to the typed page, with 0 raised to 1 and values above the page count clamped
			// by the query. The box accepts only digit keys and is limited to 7 characters, which
			// keeps the parse within int range.
			int Page = Convert.ToInt32(this.TB_CurrentPage.Text);
			if (Page < 0)
			{
				Page = 0;
			}
			else if (Page == 0)
			{
				Page = 1;
			}
			this.TB_CurrentPage.Text = Page.ToString();
			BT_FindCom_Click(sender, e);
		}

		private void TB_CurrentPage_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) //如果按下回车键  
			{
				// Enter in the page box acts like the jump button.
				BT_JumpPage_Click(sender, e);
			}
		}

		private void BT_ToExcel_Click(object sender, EventArgs e)
		{
			// Exports every order in the range to a spreadsheet, not just the current page. A
			// confirmation dialog is shown first, and the export runs only if isconfirm is true
			// when it closes. The flag is reset at once so each export needs a fresh confirmation,
			// and the tobacco filter is not applied here.
			this.dataGridView1.Focus();
			MessageForm.SmallMessage_Form Mess = new MessageForm.SmallMessage_Form(string.Format("即将导出交易明细，请耐心等候。"), "1", this, "middle");
			Mess.ShowDialog();
			Mess.Dispose();

			if (isconfirm)
			{
				isconfirm = false;

				DateTime begintime;
				DateTime.TryParse(TP_BeginTime.Text.Trim(), out begintime);
				DateTime endtime;
				DateTime.TryParse(TP_EndTime.Text.Trim(), out endtime);
				string begintimeStr = "";
				string endtimeStr = "";

				DateTime restricTime;
				// Applies the same start restriction as the query, so the export never reaches
				// further back than the on-screen list.
				if (!string.IsNullOrEmpty(GlobalVar.Instance.restrictionTimeStr))
				{
					restricTime = Convert.ToDateTime(GlobalVar.Instance.restrictionTimeStr.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
					if (restricTime.CompareTo(begintime) > 0)
						begintime = restricTime;
				}

				begintimeStr = begintime.ToString("yyyyMMddHHmmss");
				endtimeStr = endtime.ToString("yyyyMMddHHmmss");

				List<TransDetail> export_list = new List<TransDetail>();
				ClientBusinessBLL.ClientBLLBaseOp Client_Op = new ClientBusinessBLL.ClientBLLBaseOp();
				// The same four filter combinations as the query, but through ClientBLLBaseOp
				// count and fetch calls keyed by the account id label. The fetch runs only when
				// the count is positive.
				if (TB_TransCode.Text.Trim() == "" && CB_PayMethod.SelectedIndex == -1)
				{
					if (Client_Op.GetTransDetailCount("clientTransCode", this.LB_AccountID.Text, begintimeStr, endtimeStr) > 0)
					{
						export_list = Client_Op.GetTransDetail(this.LB_AccountID.Text, begintimeStr, endtimeStr);
					}
				}
				else if (TB_TransCode.Text.Trim() == "" && CB_PayMethod.SelectedIndex != -1)
				{
					if (Client_Op.GetTransDetailCount("clientTransCode", this.LB_AccountID.Text,GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr) > 0)
					{
						export_list = Client_Op.GetTransDetail(this.LB_AccountID.Text, GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr);
					}
				}
				else if (TB_TransCode.Text.Trim() != "" && CB_PayMethod.SelectedIndex == -1)
				{
					if (Client_Op.GetTransDetailCountByIDKey("clientTransCode", this.LB_AccountID.Text, TB_TransCode.Text.Trim(), begintimeStr, endtimeStr) > 0)
					{
						export_list = Client_Op.GetTransDetailByIDKey(this.LB_AccountID.Text, TB_TransCode.Text.Trim(), begintimeStr, endtimeStr);
					}
				}
				else if (TB_TransCode.Text.Trim() != "" && CB_PayMethod.SelectedIndex != -1)
				{
					if (Client_Op.GetTransDetailCountByIDKey("clientTransCode", this.LB_AccountID.Text, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr) > 0)
					{
						export_list = Client_Op.GetTransDetailByIDKey(this.LB_AccountID.Text, TB_TransCode.Text.Trim(), GlobalVar.Instance.getPayChannelByCode(GetPayMethodShowByTypeValue(CB_PayMethod.SelectedValue.ToString()).TypeCode).payChanelFlag, begintimeStr, endtimeStr);
					}
				}

				if (export_list != null && export_list.Count > 0)
				{
					List<SubTransDetailShow> export_list_sub_trans = new List<SubTransDetailShow>();
					// Line items for all exported orders are gathered into one flat list, each
					// tagged with its order number. This costs one item query per order and one
					// product query per item.
					for (int i = 0; i < export_list.Count; i++)
					{
						List<SubTransDetail> export_list_sub = new List<SubTransDetail>();
						export_list_sub = Client_Op.GetSubTransDetail(this.LB_AccountID.Text, export_list[i].clientTransCode);
						if (export_list_sub != null && export_list_sub.Count > 0)
						{
							for (int j = 0; j < export_list_sub.Count; j++)
							{
								SubTransDetailShow sub = new SubTransDetailShow();
								sub.clientTransCode = export_list_sub[j].clientTransCode;
								sub.subTransCode = export_list_sub[j].subTransCode;
								sub.comCode = export_list_sub[j].comCode;
								sub.comName = "";
								Shop_ComInfo shopcomInfo = new Shop_ComInfo();
								shopcomInfo = Client_Op.GetProductInfoByID(export_list_sub[j].comCode, this.LB_ShopID.Text);

								if (shopcomInfo.ComName != null)
								{
									sub.comName = shopcomInfo.ComName;
								}
								sub.transNumber = export_list_sub[j].transNumber;
								sub.transPrice = export_list_sub[j].transPrice;
								sub.transTotal = export_list_sub[j].transTotal;
								sub.transCost = export_list_sub[j].transCost;
								sub.transCostTotal = export_list_sub[j].transCostTotal;
								export_list_sub_trans.Add(sub);
							}
						}
					}

					// WriteToExcel returns the file name, or an empty value on failure. The
					// success message joins it with the Documents folder and the configured export
					// subfolder.
					string filename = new DataChangeExcel().WriteToExcel(export_list, export_list_sub_trans, begintime.ToString("yyyy-MM-dd HH:mm:ss"), endtime.ToString("yyyy-MM-dd HH:mm:ss"), CB_PayMethod.Text);
					if (!string.IsNullOrEmpty(filename))
					{
						MessageForm.SmallMessage_Form Mess1 = new MessageForm.SmallMessage_Form(string.Format("导出交易明细成功，导出明细文件名为：{0}，存放路径为：{1}", filename, System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + HttpConfig.getConfig("DataChangeExcel_Path", "SYVAVEXRetail").ToString()));
						Mess1.ShowDialog();
						Mess1.Dispose();
					}
					else
					{
						MessageForm.SmallMessage_Form Mess1 = new MessageForm.SmallMessage_Form(string.Format("导出交易明细失败，请联系维护人员！"));
						Mess1.ShowDialog();
						Mess1.Dispose();
					}
				}
				else
				{
					MessageForm.SmallMessage_Form Mess1 = new MessageForm.SmallMessage_Form("此时间段内没有交易明细！");
					Mess1.ShowDialog();
					Mess1.Dispose();
				}
			}
		}

		private void GetTransDetail_Form_KeyDown(object sender, KeyEventArgs e)
		{
			// Form-level keys: Up and Down move the left-grid selection, and Left and Right shift
			// the date range by its own size. F1 to F3 choose month, week or day, and PageUp and
			// PageDown page through results. Each case marks the key as handled.
			switch (e.KeyCode)
			{
				case Keys.Up:
					{
						e.Handled = true;
						if (List_TranscationShow.Count > 0 && dataGridView1.CurrentRow != null)
						{
							// The current row is found in List_TranscationShow by order number,
							// and the selection then moves one row while keeping the same column.
							// The new row's line items are loaded straight away.
							for (int i = 0; i < List_TranscationShow.Count; i++)
							{
								if (dataGridView1.CurrentRow.Cells[0].Value.ToString() == List_TranscationShow[i].clientTransCode && i >= 1)
								{
									Point current = dataGridView1.CurrentCellAddress;
									dataGridView1.CurrentCell = dataGridView1.Rows[(i - 1)].Cells[(current.X)];
									dataGridView1_MouseClick(sender, null);
									break;
								}
							}
						}
						break;
					}
				case Keys.Down:
					{
						e.Handled = true;
						if (List_TranscationShow.Count > 0 && dataGridView1.CurrentRow != null)
						{
							for (int i = 0; i < List_TranscationShow.Count; i++)
							{
								if (dataGridView1.CurrentRow.Cells[0].Value.ToString() == List_TranscationShow[i].clientTransCode && (i + 1) < List_TranscationShow.Count)
								{
									Point current = dataGridView1.CurrentCellAddress;
									dataGridView1.CurrentCell = dataGridView1.Rows[(i + 1)].Cells[(current.X)];
									dataGridView1_MouseClick(sender, null);
									break;
								}
							}
						}
						break;
					}
				case Keys.Left:
					{
						e.Handled = true;
						DateTime begintime;
						DateTime.TryParse(TP_BeginTime.Text.Trim(), out begintime);
						DateTime endtime;
						DateTime.TryParse(TP_EndTime.Text.Trim(), out endtime);
						// The step size follows the current span: up to one day steps a day, up to
						// seven days steps a week, and anything longer steps a calendar month. The
						// end is recomputed from the new begin, so a 3-day range becomes a full
						// week after one press.
						TimeSpan totaltime = endtime - begintime;
						if (totaltime.TotalDays <= 1)
						{
							TP_BeginTime.Value = TP_BeginTime.Value.AddDays(-1);
							TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							TP_EndTime.Value = TP_BeginTime.Value.AddDays(1);
							TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							BT_FindCom_Click(sender, e);
						}
						else if (totaltime.TotalDays <= 7)
						{
							TP_BeginTime.Value = TP_BeginTime.Value.AddDays(-7);
							TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							TP_EndTime.Value = TP_BeginTime.Value.AddDays(7);
							TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							BT_FindCom_Click(sender, e);
						}
						else
						{
							TP_BeginTime.Value = TP_BeginTime.Value.AddMonths(-1);
							TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							TP_EndTime.Value = TP_BeginTime.Value.AddMonths(1);
							TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							BT_FindCom_Click(sender, e);
						}
						break;
					}
				case Keys.Right:
					{
						e.Handled = true;
						DateTime begintime;
						DateTime.TryParse(TP_BeginTime.Text.Trim(), out begintime);
						DateTime endtime;
						DateTime.TryParse(TP_EndTime.Text.Trim(), out endtime);
						// The same rules move forward. A 7-day range moves its begin 7 days later
						// and ends 7 days after the new begin.
						TimeSpan totaltime = endtime - begintime;
						if (totaltime.TotalDays <= 1)
						{
							TP_BeginTime.Value = TP_BeginTime.Value.AddDays(1);
							TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							TP_EndTime.Value = TP_BeginTime.Value.AddDays(1);
							TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							BT_FindCom_Click(sender, e);
						}
						else if (totaltime.TotalDays <= 7)
						{
							TP_BeginTime.Value = TP_BeginTime.Value.AddDays(7);
							TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							TP_EndTime.Value = TP_BeginTime.Value.AddDays(7);
							TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							BT_FindCom_Click(sender, e);
						}
						else
						{
							TP_BeginTime.Value = TP_BeginTime.Value.AddMonths(1);
							TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							TP_EndTime.Value = TP_BeginTime.Value.AddMonths(1);
							TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
							BT_FindCom_Click(sender, e);
						}
						break;
					}
				case Keys.F1:
					{
						e.Handled = true;
						BT_Monthly_Click(sender, e);
						break;
					}
				case Keys.F2:
					{
						e.Handled = true;
						BT_Weekly_Click(sender, e);
						break;
					}
				case Keys.F3:
					{
						e.Handled = true;
						BT_Daily_Click(sender, e);
						break;
					}
				case Keys.PageUp:
                {
				    e.Handled = true;
                    BT_PreviousPage_Click(sender, e);
				    break;
				}
				case Keys.PageDown:
                {
				    e.Handled = true;
                    BT_NextPage_Click(sender, e);
				    break;
				}
            }
		}

		private void BT_Monthly_Click(object sender, EventArgs e)
		{
			// Snaps the begin to midnight on the first of its month and sets the end one calendar
			// month later, which the query recognises as a monthly span.
			DateTime TP_BeginTime_Value = new DateTime(TP_BeginTime.Value.Year, TP_BeginTime.Value.Month, 1);
			TP_BeginTime.Value = TP_BeginTime_Value;
			TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			TP_EndTime.Value = TP_BeginTime.Value.AddMonths(1);
			TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			BT_FindCom_Click(sender, e);
		}

		private void BT_Weekly_Click(object sender, EventArgs e)
		{
			// Snaps the begin to midnight of its day and sets the end 7 days later, matching the
			// weekly span check.
			DateTime TP_BeginTime_Value = new DateTime(TP_BeginTime.Value.Year, TP_BeginTime.Value.Month, TP_BeginTime.Value.Day);
			TP_BeginTime.Value = TP_BeginTime_Value;
			TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			TP_EndTime.Value = TP_BeginTime.Value.AddDays(7);
			TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			BT_FindCom_Click(sender, e);
		}

		private void BT_Daily_Click(object sender, EventArgs e)
		{
			// Snaps the begin to midnight of its day and sets the end one day later, matching the
			// daily span check.
			DateTime TP_BeginTime_Value = new DateTime(TP_BeginTime.Value.Year, TP_BeginTime.Value.Month, TP_BeginTime.Value.Day);
			TP_BeginTime.Value = TP_BeginTime_Value;
			TP_BeginTime.Text = TP_BeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			TP_EndTime.Value = TP_BeginTime.Value.AddDays(1);
			TP_EndTime.Text = TP_EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			BT_FindCom_Click(sender, e);
		}

		void SetHighLight(String Button)
		{
			// Highlighting swaps a button's back and fore colours. The flags record each swap, so
			// a repeated call for the same button does nothing and a swap is reversed exactly once
			// when another period or "None" is chosen. At most one button is highlighted at a
			// time.
			switch (Button)
			{
				case "Daily":
					{
						if (this.monthly_hl == true)
						{
							Color back = this.BT_Monthly.BackColor;
							this.BT_Monthly.BackColor = this.BT_Monthly.ForeColor;
							this.BT_Monthly.ForeColor = back;
							this.monthly_hl = false;
						}
						if (this.weekly_hl == true)
						{
							Color back = this.BT_Weekly.BackColor;
							this.BT_Weekly.BackColor = this.BT_Weekly.ForeColor;
							this.BT_Weekly.ForeColor = back;
							this.weekly_hl = false;
						}
						if (this.daily_hl == false)
						{
							Color back = this.BT_Daily.BackColor;
							this.BT_Daily.BackColor = this.BT_Daily.ForeColor;
							this.BT_Daily.ForeColor = back;
							this.daily_hl = true;
						}
						break;
					}
				case "Weekly":
					{
						if (this.monthly_hl == true)
						{
							Color back = this.BT_Monthly.BackColor;
							this.BT_Monthly.BackColor = this.BT_Monthly.ForeColor;
							this.BT_Monthly.ForeColor = back;
							this.monthly_hl = false;
						}
						if (this.daily_hl == true)
						{
							Color back = this.BT_Daily.BackColor;
							this.BT_Daily.BackColor = this.BT_Daily.ForeColor;
							this.BT_Daily.ForeColor = back;
							this.daily_hl = false;
						}
						if (this.weekly_hl == false)
						{
							Color back = this.BT_Weekly.BackColor;
							this.BT_Weekly.BackColor = this.BT_Weekly.ForeColor;
							this.BT_Weekly.ForeColor = back;
							this.weekly_hl = true;
						}
						break;
					}
				case "Monthly":
					{
						if (this.weekly_hl == true)
						{
							Color back = this.BT_Weekly.BackColor;
							this.BT_Weekly.BackColor = this.BT_Weekly.ForeColor;
							this.BT_Weekly.ForeColor = back;
							this.weekly_hl = false;
						}
						if (this.daily_hl == true)
						{
							Color back = this.BT_Daily.BackColor;
							this.BT_Daily.BackColor = this.BT_Daily.ForeColor;
							this.BT_Daily.ForeColor = back;
							this.daily_hl = false;
						}
						if (this.monthly_hl == false)
						{
							Color back = this.BT_Monthly.BackColor;
							this.BT_Monthly.BackColor = this.BT_Monthly.ForeColor;
							this.BT_Monthly.ForeColor = back;
							this.monthly_hl = true;
						}
						break;
					}
				case "None":
					{
						if (this.weekly_hl == true)
						{
							Color back = this.BT_Weekly.BackColor;
							this.BT_Weekly.BackColor = this.BT_Weekly.ForeColor;
							this.BT_Weekly.ForeColor = back;
							this.weekly_hl = false;
						}
						if (this.daily_hl == true)
						{
							Color back = this.BT_Daily.BackColor;
							this.BT_Daily.BackColor = this.BT_Daily.ForeColor;
							this.BT_Daily.ForeColor = back;
							this.daily_hl = false;
						}
						if (this.monthly_hl == true)
						{
							Color back = this.BT_Monthly.BackColor;
							this.BT_Monthly.BackColor = this.BT_Monthly.ForeColor;
							this.BT_Monthly.ForeColor = back;
							this.monthly_hl = false;
						}
						break;
					}
			}
		}

		private void BT_PrintTicket_Click(object sender, EventArgs e)
		{
			if (dataGridView1.CurrentRow != null)
			{
				// Prints the selected order together with the items currently in
				// List_SubTransDetailShow. Those are the items loaded for the selected row, so
				// selection and item list must match before printing.
				PrintManager Print = new PrintManager(GlobalVar.Instance.printerName, GlobalVar.Instance.ifprintDialog, GlobalVar.Instance.ifPageSetupDialog, GlobalVar.Instance.ifPrintPreviewDialog);
				Print.GetPrintStr(this.LB_AccountID.Text, this.LB_ShopID.Text, this.LB_UserLoginName.Text, dataGridView1.CurrentRow.Cells[0].Value.ToString(), List_SubTransDetailShow);
				Print.NowPrint(1);
				Print.Dispose();
			}
		}

		private void CheckBox_isTobacco_CheckedChanged(object sender, EventArgs e)
		{
			// Toggling the tobacco filter requeries at the current page number, which the query
			// clamps.
			BT_FindCom_Click(sender, e);
		}

		private void GetTransDetail_Form_Shown(object sender, EventArgs e)
		{
            // Runs when the form first appears. With a network connection, the account's query
            // restriction is refreshed first. Local parameter "39" is then copied to GlobalVar as
            // the restriction start, and if it is absent the global keeps its earlier value. The
            // first query runs only after this, so it already uses the restriction.
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                //每次shown和扫码后会执行，以防止多次登陆，收银台设置的查询时间起始点变化的问题
                AccountManager.getAndSaveAccountRestriction(GlobalVar.Instance.accountid);
            }

            //查询交易之前，先取回交易查询起始时间，如果为空说明暂时没设置起始时间
            ClientBLLBaseOp opt = new ClientBLLBaseOp();
            SysLocalParameter parameter = opt.GetSysLocalParameterByID("39");
            if (parameter != null)
            {
                GlobalVar.Instance.restrictionTimeStr = parameter.ParValue;
            }

            BT_FindCom_Click(sender, e);
			TB_TransCode.Focus();
		}
		
		private void BT_PrintDayTicket_Click(object sender, EventArgs e)
		{
			// Builds a summary ticket for the range, using the same start restriction. Overall
			// figures use the order number but ignore the pay filter, while cash figures are
			// queried with "0" and mobile figures with "1". With no pay method selected both are
			// queried; with "0" or "1" only that one is; with any other value both stay zero.
			String paymethod = "";
			if (CB_PayMethod.SelectedIndex != -1)
			{
				paymethod = CB_PayMethod.SelectedValue.ToString();
			}
			DateTime begintime;
			DateTime.TryParse(TP_BeginTime.Text.Trim(), out begintime);
			DateTime endtime;
			DateTime.TryParse(TP_EndTime.Text.Trim(), out endtime);
			string begintimeStr = "";
			string endtimeStr = "";

			DateTime restricTime;
			if (!string.IsNullOrEmpty(GlobalVar.Instance.restrictionTimeStr))
			{
				restricTime = Convert.ToDateTime(GlobalVar.Instance.restrictionTimeStr.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
				if (restricTime.CompareTo(begintime) > 0)
					begintime = restricTime;
			}
			
			begintimeStr = begintime.ToString("yyyyMMddHHmmss");
			endtimeStr = endtime.ToString("yyyyMMddHHmmss");

			DayTicketShow Ticket = new DayTicketShow();
			double TransCount = 0;
			double TransTotal = 0;
			double TransFeeTotal = 0;
			double TransCashCount = 0;
			double TransCashTotal = 0;
			double TransCashFeeTotal = 0;
			double TransMobileCount = 0;
			double TransMobileTotal = 0;
			double TransMobileFeeTotal = 0;

			ClientBLLBaseOp opt = new ClientBLLBaseOp();

			// Returns the count and fills the total and fee through the out arguments; only counts
			// and totals are copied to the ticket.
			TransCount = opt.GetTransDetailCntSumTalSumFee(LB_AccountID.Text, begintimeStr, endtimeStr, TB_TransCode.Text.Trim(), "", out TransTotal, out TransFeeTotal);
			if (!string.IsNullOrEmpty(paymethod))
			{
				if (paymethod == "0")
				{
					TransCashCount = opt.GetTransDetailCntSumTalSumFee(LB_AccountID.Text, begintimeStr, endtimeStr, TB_TransCode.Text.Trim(), paymethod, out TransCashTotal, out TransCashFeeTotal);
				}
				else if (paymethod == "1")
				{
					TransMobileCount = opt.GetTransDetailCntSumTalSumFee(LB_AccountID.Text, begintimeStr, endtimeStr, TB_TransCode.Text.Trim(), paymethod, out TransMobileTotal, out TransMobileFeeTotal);
				}
			}
			else
			{
				TransCashCount = opt.GetTransDetailCntSumTalSumFee(LB_AccountID.Text, begintimeStr, endtimeStr, TB_TransCode.Text.Trim(), "0", out TransCashTotal, out TransCashFeeTotal);
				TransMobileCount = opt.GetTransDetailCntSumTalSumFee(LB_AccountID.Text, begintimeStr, endtimeStr, TB_TransCode.Text.Trim(), "1", out TransMobileTotal, out TransMobileFeeTotal);
			}
			Ticket.begintime = begintime.ToString("yyyy-MM-dd HH:mm:ss");
			Ticket.endtime = endtime.ToString("yyyy-MM-dd HH:mm:ss");
			Ticket.cash_count = TransCashCount;
			Ticket.cash_transtotal = TransCashTotal;
			Ticket.wechat_count = TransMobileCount;
			Ticket.wechat_transtotal = TransMobileTotal;
			Ticket.count = TransCount;
			Ticket.transtotal = TransTotal;

			PrintManager Print = new PrintManager(GlobalVar.Instance.printerName, "1","1","0");
			Print.DayBalGetPringStr(LB_ShopID.Text, Ticket);
			Print.NowPrint(1);
			Print.Dispose();
		}

		private void TB_TransCode_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the order-number box runs the query directly.
			if (e.KeyCode == Keys.Return) //如果按下回车键  
			{
				BT_FindCom_Click(sender, e);
			}
		}

		//手动核查订单
		private void BT_TransStateUpdate_Click(object sender, EventArgs e)
		{
			// Opens the manual order review dialog, then requeries so any state changes it made
			// are shown.
			TransOrderQueryReview_Form tofm = new TransOrderQueryReview_Form();
			tofm.ShowDialog();
			tofm.Dispose();
			BT_FindCom_Click(null, null);
		}

		private void TB_CurrentPage_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace (character 8) passes through, and any other non-digit key is dropped, so
			// typing keeps the page box numeric.
			if (e.KeyChar == (Char)8)
			{
				return;
			}
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				e.Handled = true;
			}
		}

		//窗体及子控件合成绘制，减少闪烁
		protected override CreateParams CreateParams
		{
			get
			{
				// Composited drawing paints the form and its children together, in addition to the
				// double buffering set in set_load.
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
				return cp;
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.LB_UserLoginName = new System.Windows.Forms.Label();
			this.LB_AccountID = new System.Windows.Forms.Label();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.label2 = new System.Windows.Forms.Label();
			this.CB_PayMethod = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.TB_TransCode = new System.Windows.Forms.TextBox();
			this.TP_BeginTime = new System.Windows.Forms.DateTimePicker();
			this.TP_EndTime = new System.Windows.Forms.DateTimePicker();
			this.dataGridView2 = new System.Windows.Forms.DataGridView();
			this.label7 = new System.Windows.Forms.Label();
			this.LB_PageExplain = new System.Windows.Forms.Label();
			this.LB_RecordExplain = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.TB_CurrentPage = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.CB_PageSize = new System.Windows.Forms.ComboBox();
			this.LB_ShopID = new System.Windows.Forms.Label();
			this.LB_TransTotal = new System.Windows.Forms.Label();
			this.LB_WechatTransTotal = new System.Windows.Forms.Label();
			this.LB_CostTotal = new System.Windows.Forms.Label();
			this.LB_ProfitTotal = new System.Windows.Forms.Label();
			this.LB_WechatFee = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.LB_CashClientID = new System.Windows.Forms.Label();
			this.CheckBox_isTobacco = new System.Windows.Forms.CheckBox();
			this.BT_PrintDayTicket = new System.Windows.Forms.Button();
			this.BT_PrintTicket = new System.Windows.Forms.Button();
			this.BT_Daily = new System.Windows.Forms.Button();
			this.BT_Weekly = new System.Windows.Forms.Button();
			this.BT_Monthly = new System.Windows.Forms.Button();
			this.BT_ToExcel = new System.Windows.Forms.Button();
			this.BT_TransStateUpdate = new System.Windows.Forms.Button();
			this.BT_JumpPage = new System.Windows.Forms.Button();
			this.BT_LastPage = new System.Windows.Forms.Button();
			this.BT_NextPage = new System.Windows.Forms.Button();
			this.BT_PreviousPage = new System.Windows.Forms.Button();
			this.BT_FirstPage = new System.Windows.Forms.Button();
			this.BT_Cancel = new System.Windows.Forms.Button();
			this.BT_Refund = new System.Windows.Forms.Button();
			this.BT_FindCom = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
			this.SuspendLayout();
			// 
			// LB_UserLoginName
			// 
			this.LB_UserLoginName.AutoSize = true;
			this.LB_UserLoginName.Location = new System.Drawing.Point(2, 20);
			this.LB_UserLoginName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_UserLoginName.Name = "LB_UserLoginName";
			this.LB_UserLoginName.Size = new System.Drawing.Size(149, 25);
			this.LB_UserLoginName.TabIndex = 11;
			this.LB_UserLoginName.Text = "userloginname";
			this.LB_UserLoginName.Visible = false;
			// 
			// LB_AccountID
			// 
			this.LB_AccountID.AutoSize = true;
			this.LB_AccountID.Location = new System.Drawing.Point(0, 2);
			this.LB_AccountID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_AccountID.Name = "LB_AccountID";
			this.LB_AccountID.Size = new System.Drawing.Size(103, 25);
			this.LB_AccountID.TabIndex = 10;
			this.LB_AccountID.Text = "accountid";
			this.LB_AccountID.Visible = false;
			// 
			// dataGridView1
			// 
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(42, 197);
			this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 33;
			this.dataGridView1.Size = new System.Drawing.Size(354, 412);
			this.dataGridView1.TabIndex = 6;
			this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
			this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(1067, 71);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(107, 25);
			this.label2.TabIndex = 16;
			this.label2.Text = "付费方式：";
			// 
			// CB_PayMethod
			// 
			this.CB_PayMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CB_PayMethod.BackColor = System.Drawing.Color.White;
			this.CB_PayMethod.FormattingEnabled = true;
			this.CB_PayMethod.Location = new System.Drawing.Point(1067, 102);
			this.CB_PayMethod.Margin = new System.Windows.Forms.Padding(2);
			this.CB_PayMethod.Name = "CB_PayMethod";
			this.CB_PayMethod.Size = new System.Drawing.Size(166, 32);
			this.CB_PayMethod.TabIndex = 4;
			this.CB_PayMethod.DropDown += new System.EventHandler(this.CB_PayMethod_DropDown);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(356, 71);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 25);
			this.label1.TabIndex = 14;
			this.label1.Text = "起止时间段：";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(577, 109);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(28, 25);
			this.label3.TabIndex = 22;
			this.label3.Text = "--";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(826, 71);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(126, 25);
			this.label4.TabIndex = 24;
			this.label4.Text = "交易流水号：";
			// 
			// TB_TransCode
			// 
			this.TB_TransCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TB_TransCode.BackColor = System.Drawing.Color.White;
			this.TB_TransCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TB_TransCode.Location = new System.Drawing.Point(826, 102);
			this.TB_TransCode.Margin = new System.Windows.Forms.Padding(2);
			this.TB_TransCode.MaxLength = 32;
			this.TB_TransCode.Name = "TB_TransCode";
			this.TB_TransCode.Size = new System.Drawing.Size(234, 32);
			this.TB_TransCode.TabIndex = 3;
			this.TB_TransCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_TransCode_KeyDown);
			// 
			// TP_BeginTime
			// 
			this.TP_BeginTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TP_BeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.TP_BeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.TP_BeginTime.Location = new System.Drawing.Point(357, 102);
			this.TP_BeginTime.Margin = new System.Windows.Forms.Padding(2);
			this.TP_BeginTime.Name = "TP_BeginTime";
			this.TP_BeginTime.Size = new System.Drawing.Size(211, 32);
			this.TP_BeginTime.TabIndex = 1;
			// 
			// TP_EndTime
			// 
			this.TP_EndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TP_EndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.TP_EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.TP_EndTime.Location = new System.Drawing.Point(611, 102);
			this.TP_EndTime.Margin = new System.Windows.Forms.Padding(2);
			this.TP_EndTime.Name = "TP_EndTime";
			this.TP_EndTime.Size = new System.Drawing.Size(211, 32);
			this.TP_EndTime.TabIndex = 2;
			// 
			// dataGridView2
			// 
			this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView2.Location = new System.Drawing.Point(400, 197);
			this.dataGridView2.Margin = new System.Windows.Forms.Padding(2);
			this.dataGridView2.Name = "dataGridView2";
			this.dataGridView2.RowTemplate.Height = 23;
			this.dataGridView2.Size = new System.Drawing.Size(857, 412);
			this.dataGridView2.TabIndex = 15;
			this.dataGridView2.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView2_Paint);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label7.Location = new System.Drawing.Point(35, 18);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(82, 15);
			this.label7.TabIndex = 50;
			this.label7.Text = "交易管理：";
			this.label7.Visible = false;
			// 
			// LB_PageExplain
			// 
			this.LB_PageExplain.AutoSize = true;
			this.LB_PageExplain.Location = new System.Drawing.Point(572, 654);
			this.LB_PageExplain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_PageExplain.Name = "LB_PageExplain";
			this.LB_PageExplain.Size = new System.Drawing.Size(83, 25);
			this.LB_PageExplain.TabIndex = 82;
			this.LB_PageExplain.Text = "共500页";
			// 
			// LB_RecordExplain
			// 
			this.LB_RecordExplain.AutoSize = true;
			this.LB_RecordExplain.Location = new System.Drawing.Point(648, 654);
			this.LB_RecordExplain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_RecordExplain.Name = "LB_RecordExplain";
			this.LB_RecordExplain.Size = new System.Drawing.Size(252, 25);
			this.LB_RecordExplain.TabIndex = 80;
			this.LB_RecordExplain.Text = "显示1到20，共10000条记录";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(463, 651);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 25);
			this.label5.TabIndex = 77;
			this.label5.Text = "页";
			// 
			// TB_CurrentPage
			// 
			this.TB_CurrentPage.BackColor = System.Drawing.Color.White;
			this.TB_CurrentPage.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TB_CurrentPage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.TB_CurrentPage.Location = new System.Drawing.Point(387, 649);
			this.TB_CurrentPage.Margin = new System.Windows.Forms.Padding(2);
			this.TB_CurrentPage.MaxLength = 7;
			this.TB_CurrentPage.Name = "TB_CurrentPage";
			this.TB_CurrentPage.Size = new System.Drawing.Size(67, 29);
			this.TB_CurrentPage.TabIndex = 12;
			this.TB_CurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_CurrentPage_KeyDown);
			this.TB_CurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_CurrentPage_KeyPress);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(352, 651);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(31, 25);
			this.label8.TabIndex = 75;
			this.label8.Text = "第";
			// 
			// CB_PageSize
			// 
			this.CB_PageSize.BackColor = System.Drawing.Color.FromArgb(111, 130, 250);
			this.CB_PageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_PageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CB_PageSize.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.CB_PageSize.ForeColor = System.Drawing.Color.White;
			this.CB_PageSize.FormattingEnabled = true;
			this.CB_PageSize.Location = new System.Drawing.Point(42, 643);
			this.CB_PageSize.Margin = new System.Windows.Forms.Padding(2);
			this.CB_PageSize.Name = "CB_PageSize";
			this.CB_PageSize.Size = new System.Drawing.Size(74, 35);
			this.CB_PageSize.TabIndex = 7;
			this.CB_PageSize.SelectedIndexChanged += new System.EventHandler(this.CB_PageSize_SelectedIndexChanged);
			// 
			// LB_ShopID
			// 
			this.LB_ShopID.AutoSize = true;
			this.LB_ShopID.Location = new System.Drawing.Point(2, 37);
			this.LB_ShopID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_ShopID.Name = "LB_ShopID";
			this.LB_ShopID.Size = new System.Drawing.Size(74, 25);
			this.LB_ShopID.TabIndex = 83;
			this.LB_ShopID.Text = "shopid";
			this.LB_ShopID.Visible = false;
			// 
			// LB_TransTotal
			// 
			this.LB_TransTotal.AutoSize = true;
			this.LB_TransTotal.Location = new System.Drawing.Point(38, 702);
			this.LB_TransTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_TransTotal.Name = "LB_TransTotal";
			this.LB_TransTotal.Size = new System.Drawing.Size(246, 25);
			this.LB_TransTotal.TabIndex = 87;
			this.LB_TransTotal.Text = "交易总金额：￥10000.00元";
			// 
			// LB_WechatTransTotal
			// 
			this.LB_WechatTransTotal.AutoSize = true;
			this.LB_WechatTransTotal.Location = new System.Drawing.Point(302, 702);
			this.LB_WechatTransTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_WechatTransTotal.Name = "LB_WechatTransTotal";
			this.LB_WechatTransTotal.Size = new System.Drawing.Size(311, 25);
			this.LB_WechatTransTotal.TabIndex = 88;
			this.LB_WechatTransTotal.Text = "移动支付交易总金额：￥5000.00元";
			// 
			// LB_CostTotal
			// 
			this.LB_CostTotal.AutoSize = true;
			this.LB_CostTotal.Location = new System.Drawing.Point(38, 727);
			this.LB_CostTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_CostTotal.Name = "LB_CostTotal";
			this.LB_CostTotal.Size = new System.Drawing.Size(246, 25);
			this.LB_CostTotal.TabIndex = 90;
			this.LB_CostTotal.Text = "交易总成本：￥10000.00元";
			// 
			// LB_ProfitTotal
			// 
			this.LB_ProfitTotal.AutoSize = true;
			this.LB_ProfitTotal.Location = new System.Drawing.Point(562, 727);
			this.LB_ProfitTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_ProfitTotal.Name = "LB_ProfitTotal";
			this.LB_ProfitTotal.Size = new System.Drawing.Size(246, 25);
			this.LB_ProfitTotal.TabIndex = 91;
			this.LB_ProfitTotal.Text = "交易总利润：￥10000.00元";
			// 
			// LB_WechatFee
			// 
			this.LB_WechatFee.AutoSize = true;
			this.LB_WechatFee.Location = new System.Drawing.Point(302, 727);
			this.LB_WechatFee.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_WechatFee.Name = "LB_WechatFee";
			this.LB_WechatFee.Size = new System.Drawing.Size(246, 25);
			this.LB_WechatFee.TabIndex = 92;
			this.LB_WechatFee.Text = "移动手续费：￥10000.00元";
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(975, 162);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(154, 25);
			this.label9.TabIndex = 96;
			this.label9.Text = "上个月/周/日  ←";
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(1139, 162);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(154, 25);
			this.label10.TabIndex = 97;
			this.label10.Text = "→  下个月/周/日";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(52, 162);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(333, 25);
			this.label11.TabIndex = 98;
			this.label11.Text = "上一页 PageUp    PageDown 下一页";
			// 
			// LB_CashClientID
			// 
			this.LB_CashClientID.AutoSize = true;
			this.LB_CashClientID.Location = new System.Drawing.Point(7, 52);
			this.LB_CashClientID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LB_CashClientID.Name = "LB_CashClientID";
			this.LB_CashClientID.Size = new System.Drawing.Size(121, 25);
			this.LB_CashClientID.TabIndex = 122;
			this.LB_CashClientID.Text = "cashclientid";
			this.LB_CashClientID.Visible = false;
			// 
			// CheckBox_isTobacco
			// 
			this.CheckBox_isTobacco.AutoSize = true;
			this.CheckBox_isTobacco.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.CheckBox_isTobacco.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
			this.CheckBox_isTobacco.Location = new System.Drawing.Point(199, 107);
			this.CheckBox_isTobacco.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.CheckBox_isTobacco.Name = "CheckBox_isTobacco";
			this.CheckBox_isTobacco.Size = new System.Drawing.Size(151, 24);
			this.CheckBox_isTobacco.TabIndex = 123;
			this.CheckBox_isTobacco.Text = "只查烟草交易";
			this.CheckBox_isTobacco.UseVisualStyleBackColor = true;
			this.CheckBox_isTobacco.CheckedChanged += new System.EventHandler(this.CheckBox_isTobacco_CheckedChanged);
			// 
			// BT_PrintDayTicket
			// 
			this.BT_PrintDayTicket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_PrintDayTicket.BackColor = System.Drawing.Color.Transparent;
			this.BT_PrintDayTicket.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.打印日票;
			this.BT_PrintDayTicket.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_PrintDayTicket.FlatAppearance.BorderSize = 0;
			this.BT_PrintDayTicket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_PrintDayTicket.ForeColor = System.Drawing.Color.White;
			this.BT_PrintDayTicket.Location = new System.Drawing.Point(1101, 707);
			this.BT_PrintDayTicket.Margin = new System.Windows.Forms.Padding(2);
			this.BT_PrintDayTicket.Name = "BT_PrintDayTicket";
			this.BT_PrintDayTicket.Size = new System.Drawing.Size(140, 52);
			this.BT_PrintDayTicket.TabIndex = 100;
			this.BT_PrintDayTicket.UseVisualStyleBackColor = false;
			this.BT_PrintDayTicket.Click += new System.EventHandler(this.BT_PrintDayTicket_Click);
			// 
			// BT_PrintTicket
			// 
			this.BT_PrintTicket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_PrintTicket.BackColor = System.Drawing.Color.Transparent;
			this.BT_PrintTicket.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.打印小票;
			this.BT_PrintTicket.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_PrintTicket.FlatAppearance.BorderSize = 0;
			this.BT_PrintTicket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_PrintTicket.ForeColor = System.Drawing.Color.White;
			this.BT_PrintTicket.Location = new System.Drawing.Point(956, 709);
			this.BT_PrintTicket.Margin = new System.Windows.Forms.Padding(2);
			this.BT_PrintTicket.Name = "BT_PrintTicket";
			this.BT_PrintTicket.Size = new System.Drawing.Size(140, 52);
			this.BT_PrintTicket.TabIndex = 99;
			this.BT_PrintTicket.UseVisualStyleBackColor = false;
			this.BT_PrintTicket.Click += new System.EventHandler(this.BT_PrintTicket_Click);
			// 
			// BT_Daily
			// 
			this.BT_Daily.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Daily.BackColor = System.Drawing.Color.Transparent;
			this.BT_Daily.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.日报表;
			this.BT_Daily.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_Daily.FlatAppearance.BorderSize = 0;
			this.BT_Daily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_Daily.ForeColor = System.Drawing.Color.White;
			this.BT_Daily.Location = new System.Drawing.Point(802, 148);
			this.BT_Daily.Margin = new System.Windows.Forms.Padding(2);
			this.BT_Daily.Name = "BT_Daily";
			this.BT_Daily.Size = new System.Drawing.Size(105, 39);
			this.BT_Daily.TabIndex = 95;
			this.BT_Daily.UseVisualStyleBackColor = false;
			this.BT_Daily.Click += new System.EventHandler(this.BT_Daily_Click);
			// 
			// BT_Weekly
			// 
			this.BT_Weekly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Weekly.BackColor = System.Drawing.Color.Transparent;
			this.BT_Weekly.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.周报表;
			this.BT_Weekly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_Weekly.FlatAppearance.BorderSize = 0;
			this.BT_Weekly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_Weekly.ForeColor = System.Drawing.Color.White;
			this.BT_Weekly.Location = new System.Drawing.Point(665, 148);
			this.BT_Weekly.Margin = new System.Windows.Forms.Padding(2);
			this.BT_Weekly.Name = "BT_Weekly";
			this.BT_Weekly.Size = new System.Drawing.Size(105, 39);
			this.BT_Weekly.TabIndex = 94;
			this.BT_Weekly.UseVisualStyleBackColor = false;
			this.BT_Weekly.Click += new System.EventHandler(this.BT_Weekly_Click);
			// 
			// BT_Monthly
			// 
			this.BT_Monthly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Monthly.BackColor = System.Drawing.Color.Transparent;
			this.BT_Monthly.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.月报表;
			this.BT_Monthly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_Monthly.FlatAppearance.BorderSize = 0;
			this.BT_Monthly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_Monthly.ForeColor = System.Drawing.Color.White;
			this.BT_Monthly.Location = new System.Drawing.Point(529, 148);
			this.BT_Monthly.Margin = new System.Windows.Forms.Padding(2);
			this.BT_Monthly.Name = "BT_Monthly";
			this.BT_Monthly.Size = new System.Drawing.Size(105, 39);
			this.BT_Monthly.TabIndex = 93;
			this.BT_Monthly.UseVisualStyleBackColor = false;
			this.BT_Monthly.Click += new System.EventHandler(this.BT_Monthly_Click);
			// 
			// BT_ToExcel
			// 
			this.BT_ToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_ToExcel.BackColor = System.Drawing.Color.Transparent;
			this.BT_ToExcel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.导出交易;
			this.BT_ToExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_ToExcel.FlatAppearance.BorderSize = 0;
			this.BT_ToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_ToExcel.ForeColor = System.Drawing.Color.White;
			this.BT_ToExcel.Location = new System.Drawing.Point(956, 649);
			this.BT_ToExcel.Margin = new System.Windows.Forms.Padding(2);
			this.BT_ToExcel.Name = "BT_ToExcel";
			this.BT_ToExcel.Size = new System.Drawing.Size(140, 52);
			this.BT_ToExcel.TabIndex = 89;
			this.BT_ToExcel.UseVisualStyleBackColor = false;
			this.BT_ToExcel.Click += new System.EventHandler(this.BT_ToExcel_Click);
			// 
			// BT_TransStateUpdate
			// 
			this.BT_TransStateUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_TransStateUpdate.BackColor = System.Drawing.Color.Transparent;
			this.BT_TransStateUpdate.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.交易复查;
			this.BT_TransStateUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_TransStateUpdate.FlatAppearance.BorderSize = 0;
			this.BT_TransStateUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_TransStateUpdate.ForeColor = System.Drawing.Color.White;
			this.BT_TransStateUpdate.Location = new System.Drawing.Point(1101, 649);
			this.BT_TransStateUpdate.Margin = new System.Windows.Forms.Padding(2);
			this.BT_TransStateUpdate.Name = "BT_TransStateUpdate";
			this.BT_TransStateUpdate.Size = new System.Drawing.Size(140, 52);
			this.BT_TransStateUpdate.TabIndex = 84;
			this.BT_TransStateUpdate.UseVisualStyleBackColor = false;
			this.BT_TransStateUpdate.Click += new System.EventHandler(this.BT_TransStateUpdate_Click);
			// 
			// BT_JumpPage
			// 
			this.BT_JumpPage.BackColor = System.Drawing.Color.Transparent;
			this.BT_JumpPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.跳转;
			this.BT_JumpPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_JumpPage.FlatAppearance.BorderSize = 0;
			this.BT_JumpPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_JumpPage.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.BT_JumpPage.ForeColor = System.Drawing.Color.White;
			this.BT_JumpPage.Location = new System.Drawing.Point(494, 639);
			this.BT_JumpPage.Margin = new System.Windows.Forms.Padding(2);
			this.BT_JumpPage.Name = "BT_JumpPage";
			this.BT_JumpPage.Size = new System.Drawing.Size(78, 38);
			this.BT_JumpPage.TabIndex = 13;
			this.BT_JumpPage.UseVisualStyleBackColor = false;
			this.BT_JumpPage.Click += new System.EventHandler(this.BT_JumpPage_Click);
			// 
			// BT_LastPage
			// 
			this.BT_LastPage.BackColor = System.Drawing.Color.Transparent;
			this.BT_LastPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.最后页;
			this.BT_LastPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_LastPage.FlatAppearance.BorderSize = 0;
			this.BT_LastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_LastPage.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BT_LastPage.ForeColor = System.Drawing.Color.White;
			this.BT_LastPage.Location = new System.Drawing.Point(301, 643);
			this.BT_LastPage.Margin = new System.Windows.Forms.Padding(2);
			this.BT_LastPage.Name = "BT_LastPage";
			this.BT_LastPage.Size = new System.Drawing.Size(38, 38);
			this.BT_LastPage.TabIndex = 11;
			this.BT_LastPage.UseVisualStyleBackColor = false;
			this.BT_LastPage.Click += new System.EventHandler(this.BT_LastPage_Click);
			// 
			// BT_NextPage
			// 
			this.BT_NextPage.BackColor = System.Drawing.Color.Transparent;
			this.BT_NextPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.下一页;
			this.BT_NextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_NextPage.FlatAppearance.BorderSize = 0;
			this.BT_NextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_NextPage.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BT_NextPage.ForeColor = System.Drawing.Color.White;
			this.BT_NextPage.Location = new System.Drawing.Point(243, 643);
			this.BT_NextPage.Margin = new System.Windows.Forms.Padding(2);
			this.BT_NextPage.Name = "BT_NextPage";
			this.BT_NextPage.Size = new System.Drawing.Size(38, 38);
			this.BT_NextPage.TabIndex = 10;
			this.BT_NextPage.UseVisualStyleBackColor = false;
			this.BT_NextPage.Click += new System.EventHandler(this.BT_NextPage_Click);
			// 
			// BT_PreviousPage
			// 
			this.BT_PreviousPage.BackColor = System.Drawing.Color.Transparent;
			this.BT_PreviousPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.上一页;
			this.BT_PreviousPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_PreviousPage.FlatAppearance.BorderSize = 0;
			this.BT_PreviousPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_PreviousPage.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BT_PreviousPage.ForeColor = System.Drawing.Color.White;
			this.BT_PreviousPage.Location = new System.Drawing.Point(185, 643);
			this.BT_PreviousPage.Margin = new System.Windows.Forms.Padding(2);
			this.BT_PreviousPage.Name = "BT_PreviousPage";
			this.BT_PreviousPage.Size = new System.Drawing.Size(38, 38);
			this.BT_PreviousPage.TabIndex = 9;
			this.BT_PreviousPage.UseVisualStyleBackColor = false;
			this.BT_PreviousPage.Click += new System.EventHandler(this.BT_PreviousPage_Click);
			// 
			// BT_FirstPage
			// 
			this.BT_FirstPage.BackColor = System.Drawing.Color.Transparent;
			this.BT_FirstPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.最前页;
			this.BT_FirstPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_FirstPage.FlatAppearance.BorderSize = 0;
			this.BT_FirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_FirstPage.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BT_FirstPage.ForeColor = System.Drawing.Color.White;
			this.BT_FirstPage.Location = new System.Drawing.Point(127, 643);
			this.BT_FirstPage.Margin = new System.Windows.Forms.Padding(2);
			this.BT_FirstPage.Name = "BT_FirstPage";
			this.BT_FirstPage.Size = new System.Drawing.Size(38, 38);
			this.BT_FirstPage.TabIndex = 8;
			this.BT_FirstPage.UseVisualStyleBackColor = false;
			this.BT_FirstPage.Click += new System.EventHandler(this.BT_FirstPage_Click);
			// 
			// BT_Cancel
			// 
			this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
			this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.返回;
			this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_Cancel.FlatAppearance.BorderSize = 0;
			this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_Cancel.ForeColor = System.Drawing.Color.White;
			this.BT_Cancel.Location = new System.Drawing.Point(7, 68);
			this.BT_Cancel.Margin = new System.Windows.Forms.Padding(2);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new System.Drawing.Size(140, 52);
			this.BT_Cancel.TabIndex = 0;
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
			// 
			// BT_Refund
			// 
			this.BT_Refund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_Refund.BackColor = System.Drawing.Color.Transparent;
			this.BT_Refund.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.退款;
			this.BT_Refund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_Refund.FlatAppearance.BorderSize = 0;
			this.BT_Refund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_Refund.ForeColor = System.Drawing.Color.White;
			this.BT_Refund.Location = new System.Drawing.Point(1246, 649);
			this.BT_Refund.Margin = new System.Windows.Forms.Padding(2);
			this.BT_Refund.Name = "BT_Refund";
			this.BT_Refund.Size = new System.Drawing.Size(140, 52);
			this.BT_Refund.TabIndex = 14;
			this.BT_Refund.UseVisualStyleBackColor = false;
			this.BT_Refund.Click += new System.EventHandler(this.BT_Refund_Click);
			// 
			// BT_FindCom
			// 
			this.BT_FindCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BT_FindCom.BackColor = System.Drawing.Color.Transparent;
			this.BT_FindCom.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.查询;
			this.BT_FindCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BT_FindCom.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.BT_FindCom.FlatAppearance.BorderSize = 0;
			this.BT_FindCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BT_FindCom.ForeColor = System.Drawing.Color.White;
			this.BT_FindCom.Location = new System.Drawing.Point(1250, 88);
			this.BT_FindCom.Margin = new System.Windows.Forms.Padding(2);
			this.BT_FindCom.Name = "BT_FindCom";
			this.BT_FindCom.Size = new System.Drawing.Size(140, 52);
			this.BT_FindCom.TabIndex = 5;
			this.BT_FindCom.UseVisualStyleBackColor = false;
			this.BT_FindCom.Click += new System.EventHandler(this.BT_FindCom_Click);
			// 
			// GetTransDetail_Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1392, 918);
			this.Controls.Add(this.CheckBox_isTobacco);
			this.Controls.Add(this.BT_PrintDayTicket);
			this.Controls.Add(this.BT_PrintTicket);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.BT_Daily);
			this.Controls.Add(this.BT_Weekly);
			this.Controls.Add(this.BT_Monthly);
			this.Controls.Add(this.LB_WechatFee);
			this.Controls.Add(this.LB_ProfitTotal);
			this.Controls.Add(this.LB_CostTotal);
			this.Controls.Add(this.BT_ToExcel);
			this.Controls.Add(this.LB_WechatTransTotal);
			this.Controls.Add(this.LB_TransTotal);
			this.Controls.Add(this.BT_TransStateUpdate);
			this.Controls.Add(this.LB_PageExplain);
			this.Controls.Add(this.BT_JumpPage);
			this.Controls.Add(this.LB_RecordExplain);
			this.Controls.Add(this.BT_LastPage);
			this.Controls.Add(this.BT_NextPage);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.TB_CurrentPage);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.BT_PreviousPage);
			this.Controls.Add(this.CB_PageSize);
			this.Controls.Add(this.BT_FirstPage);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.BT_Cancel);
			this.Controls.Add(this.dataGridView2);
			this.Controls.Add(this.BT_Refund);
			this.Controls.Add(this.TP_EndTime);
			this.Controls.Add(this.TP_BeginTime);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.TB_TransCode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.BT_FindCom);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.CB_PayMethod);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.LB_UserLoginName);
			this.Controls.Add(this.LB_AccountID);
			this.Controls.Add(this.LB_ShopID);
			this.Controls.Add(this.LB_CashClientID);
			this.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.Margin = new System.Windows.Forms.Padding(7);
			this.MinimizeBox = false;
			this.Name = "GetTransDetail_Form";
			this.Opacity = 0.99D;
			this.ShowInTaskbar = false;
			this.Text = "交易管理";
			this.Title = "交易管理";
			this.TitleColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.TopMost = false;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.GetTransDetail_Form_Load);
			this.Shown += new System.EventHandler(this.GetTransDetail_Form_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GetTransDetail_Form_KeyDown);
			this.Controls.SetChildIndex(this.LB_CashClientID, 0);
			this.Controls.SetChildIndex(this.LB_ShopID, 0);
			this.Controls.SetChildIndex(this.LB_AccountID, 0);
			this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
			this.Controls.SetChildIndex(this.dataGridView1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.CB_PayMethod, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.BT_FindCom, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.TB_TransCode, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.TP_BeginTime, 0);
			this.Controls.SetChildIndex(this.TP_EndTime, 0);
			this.Controls.SetChildIndex(this.BT_Refund, 0);
			this.Controls.SetChildIndex(this.dataGridView2, 0);
			this.Controls.SetChildIndex(this.BT_Cancel, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.BT_FirstPage, 0);
			this.Controls.SetChildIndex(this.CB_PageSize, 0);
			this.Controls.SetChildIndex(this.BT_PreviousPage, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.TB_CurrentPage, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.BT_NextPage, 0);
			this.Controls.SetChildIndex(this.BT_LastPage, 0);
			this.Controls.SetChildIndex(this.LB_RecordExplain, 0);
			this.Controls.SetChildIndex(this.BT_JumpPage, 0);
			this.Controls.SetChildIndex(this.LB_PageExplain, 0);
			this.Controls.SetChildIndex(this.BT_TransStateUpdate, 0);
			this.Controls.SetChildIndex(this.LB_TransTotal, 0);
			this.Controls.SetChildIndex(this.LB_WechatTransTotal, 0);
			this.Controls.SetChildIndex(this.BT_ToExcel, 0);
			this.Controls.SetChildIndex(this.LB_CostTotal, 0);
			this.Controls.SetChildIndex(this.LB_ProfitTotal, 0);
			this.Controls.SetChildIndex(this.LB_WechatFee, 0);
			this.Controls.SetChildIndex(this.BT_Monthly, 0);
			this.Controls.SetChildIndex(this.BT_Weekly, 0);
			this.Controls.SetChildIndex(this.BT_Daily, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.BT_PrintTicket, 0);
			this.Controls.SetChildIndex(this.BT_PrintDayTicket, 0);
			this.Controls.SetChildIndex(this.CheckBox_isTobacco, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// components is never assigned in this class, so the matching branch in Dispose does
		/// nothing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button BT_Cancel;
		private System.Windows.Forms.Button BT_Daily;
		private System.Windows.Forms.Button BT_FindCom;
		private System.Windows.Forms.Button BT_FirstPage;
		private System.Windows.Forms.Button BT_JumpPage;
		private System.Windows.Forms.Button BT_LastPage;
		private System.Windows.Forms.Button BT_Monthly;
		private System.Windows.Forms.Button BT_NextPage;
		private System.Windows.Forms.Button BT_PreviousPage;
		private System.Windows.Forms.Button BT_PrintDayTicket;
		private System.Windows.Forms.Button BT_PrintTicket;
		private System.Windows.Forms.Button BT_Refund;
		private System.Windows.Forms.Button BT_ToExcel;
		private System.Windows.Forms.Button BT_TransStateUpdate;
		private System.Windows.Forms.Button BT_Weekly;
		private System.Windows.Forms.ComboBox CB_PageSize;
		private System.Windows.Forms.ComboBox CB_PayMethod;
		private System.Windows.Forms.CheckBox CheckBox_isTobacco;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridView dataGridView2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Hidden label holding the account id from the constructor. Line-item lookups, export and
		/// the day ticket read it, while the paged query uses GlobalVar.Instance.accountid instead.
		/// </summary>
		private System.Windows.Forms.Label LB_AccountID;
		private System.Windows.Forms.Label LB_CashClientID;
		private System.Windows.Forms.Label LB_CostTotal;
		private System.Windows.Forms.Label LB_PageExplain;
		private System.Windows.Forms.Label LB_ProfitTotal;
		private System.Windows.Forms.Label LB_RecordExplain;
		/// <summary>
		/// Hidden label holding the shop id, read for product name lookups, the receipt and the day
		/// ticket.
		/// </summary>
		private System.Windows.Forms.Label LB_ShopID;
		private System.Windows.Forms.Label LB_TransTotal;
		private System.Windows.Forms.Label LB_UserLoginName;
		private System.Windows.Forms.Label LB_WechatFee;
		private System.Windows.Forms.Label LB_WechatTransTotal;
		/// <summary>
		/// The page number box is read and written by every paging handler. BT_FindCom_Click writes
		/// back the clamped page after each query.
		/// </summary>
		private System.Windows.Forms.TextBox TB_CurrentPage;
		private System.Windows.Forms.TextBox TB_TransCode;
		/// <summary>
		/// Begin and end pickers. Queries read their Text, while the period buttons and arrow keys
		/// set both Value and Text.
		/// </summary>
		private System.Windows.Forms.DateTimePicker TP_BeginTime;
		private System.Windows.Forms.DateTimePicker TP_EndTime;
	}
}
