/*
 * 经营日报：登录后从云端取到的日报消息（DailyNews），显示营业额与笔数、移动支付、营业时长、利润、
 * 库存预警商品和价格对比，停在屏幕右下角；不阻塞主界面（Show），下次登录或返回登录时由
 * SysUserLogin_Form.closeDailyNews 释放。日报中缺少的部分留空。
 */
using System;
using System.Windows.Forms;
using ClassLibrary.MultimediaMessage;
using ClassLibrary.TableStructure;

namespace WindowsFormsUI2.MultiMessage
{
    public partial class DailyNews_Form : FFormStyle.fForm
    {
        /// <summary>
        /// Every value label is filled once here, before the form is shown. Each section is
        /// null-checked on its own, so one missing section does not stop the others.
        /// </summary>
        public DailyNews_Form(DailyNews dailyNews)
        {
            InitializeComponent();

            if (dailyNews.operationInfo != null)
            {
                LB_ShopName.Text = dailyNews.operationInfo.shopName;
                // Amount and count share one label: an income of 1250.5 over 37 sales shows
                // "1250.5 元 / 37 笔".
                LB_TotalIncome.Text = string.Format("{0} 元 / {1} 笔", dailyNews.operationInfo.totalIncome, dailyNews.operationInfo.totalCount);
                LB_MobilePay.Text = string.Format("{0} 元 / {1} 笔", dailyNews.operationInfo.totalIncomeByMobilePay, dailyNews.operationInfo.totalMobilePay);
            }
            if (dailyNews.operationTime != null)
            {
                LB_BusiDate.Text = dailyNews.operationTime.busiDate;
                LB_BusiTime.Text = string.Format("{0} 分钟（{1}）", dailyNews.operationTime.busiTimeMinutes, dailyNews.operationTime.percentage);
            }
            if (dailyNews.commodityProfit != null)
            {
                // The f2 specifier gives a numeric profit two decimals, so 86.456 shows as "86.46
                // 元".
                LB_Profit.Text = string.Format("{0:f2} 元（{1}）", dailyNews.commodityProfit.totalProfit, dailyNews.commodityProfit.totalProfitPersent);
            }
            if (dailyNews.priceCompare != null)
            {
                LB_PriceCompare.Text = string.Format("低于成本{0}，低于零售价{1}，高于零售价{2}", dailyNews.priceCompare.percentageBelowCost,
                    dailyNews.priceCompare.percentageBelowSellPrice, dailyNews.priceCompare.percentageAboveSellPrice);
            }
            if (dailyNews.stockWarning != null)
            {
                LB_StockWarning.Text = string.Format("{0} 个", dailyNews.stockWarning.count);
                // The item list is checked separately from the count, so the count can show while
                // the text box stays empty.
                if (dailyNews.stockWarning.commodityInfo != null)
                {
                    foreach (Shop_ComInfo com in dailyNews.stockWarning.commodityInfo)
                    {
                        // Each commodity becomes one CRLF-terminated line in the multiline,
                        // read-only box.
                        TB_StockWarning.AppendText(string.Format("{0}  库存 {1}\r\n", com.ComName, com.ComNumber));
                    }
                }
            }
        }

        /// <summary>
        /// WorkingArea excludes the taskbar, and Width and Height are the outer window size, so the
        /// whole window fits inside the usable area at its bottom-right corner.
        /// </summary>
        private void DailyNews_Form_Load(object sender, EventArgs e)
        {
            // 停在屏幕工作区的右下角
            this.Left = Screen.PrimaryScreen.WorkingArea.Right - this.Width;
            this.Top = Screen.PrimaryScreen.WorkingArea.Bottom - this.Height;
        }
    }
}
