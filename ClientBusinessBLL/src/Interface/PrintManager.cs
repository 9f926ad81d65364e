/*
 * Builds plain-text receipts and a daily settlement ticket for a narrow roll printer and sends
 * them through one PrintDocument. Each builder (the three GetPrintStr overloads and
 * DayBalGetPringStr) composes the whole ticket into the shared printstring field, or clears the
 * field when anything throws. NowPrint then prints that field, so a builder must run before
 * NowPrint(Int16). pd_PrintPage draws printstring as a single block of text on each page event.
 * The constructors fix a custom paper size and margins; the four-argument form also picks the
 * printer and which dialogs NowPrint shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using ClientBusinessBLL;
using ClassLibrary.TableStructure;
using System.Diagnostics;
using ClassLibrary.Utilities;
using ClassLibrary.Entities;
using ClassLibrary.UIShow;
using ClassLibrary.PreciseMarket;
using System.Windows.Forms;
//打印: 收据打印、日结小票打印
namespace ClientBusinessBLL.Interface
{
    /// <summary>
    /// Owns the PrintDocument, which Dispose releases, so an instance should be disposed after its
    /// last print.
    /// </summary>
    public class PrintManager : IDisposable
    { 
        /// <summary>
        /// 打印文档
        /// </summary>
        PrintDocument pd;
        
        /// <summary>
        /// Holds the text drawn by pd_PrintPage. NowPrint() refuses to print while it is null or
        /// empty. A builder that throws leaves it empty, so a failed build prints nothing.
        /// </summary>
        private string printstring = "";

        #region "可选择的打印窗口:0-显示 其它-不显示"
        /// <summary>
        /// 【1】打印预览窗
        /// </summary>
        private string ifPrintPreviewDialog = "1";

        /// <summary>
        /// 【2】页面设置窗
        /// </summary>
        private string ifPageSetupDialog = "1";

        /// <summary>
        /// 【3】打印机选择窗
        /// </summary>
        private string ifprintDialog = "1";
        #endregion

        /// <summary>
        /// 无参构造器
        /// </summary>
        public PrintManager()
        {
            pd = new PrintDocument();
            // Margins are 20 on every side; pd_PrintPage takes only the left one for its x
            // position.
            Margins margins1 = new Margins(20, 20, 20, 20);
            pd.DefaultPageSettings.Margins = margins1;
            // Width is getYc(58) = 232 and height 600, both in hundredths of an inch as PaperSize
            // expects, so the page is about 2.32 by 6 inches.
            PaperSize ps1 = new PaperSize("First custom size", this.getYc(58), 600);
           
            pd.DefaultPageSettings.PaperSize = ps1;
        }

        /// <summary>
        /// 有默认打印机参数
        /// </summary>
        public PrintManager(string PrinterName,string IfprintDialog,string IfPageSetupDialog ,string IfPrintPreviewDialog)
        {
            // The flags are stored as given, and NowPrint compares each only against "0".
            ifPrintPreviewDialog = IfPrintPreviewDialog;
            ifPageSetupDialog = IfPageSetupDialog;
            ifprintDialog = IfprintDialog;
            
            pd = new PrintDocument();     
            // With a null or empty name, the PrintDocument keeps the printer it selected on
            // creation.
            if (!String.IsNullOrEmpty(PrinterName))
            {
                     pd.PrinterSettings.PrinterName = PrinterName;
                 
            }
            Margins margins1 = new Margins(20, 20, 20, 20);
            pd.DefaultPageSettings.Margins = margins1;
            // Same paper as the parameterless constructor: 232 by 600 hundredths of an inch.
            PaperSize ps1 = new PaperSize("First custom size", this.getYc(58), 600);
            pd.DefaultPageSettings.PaperSize = ps1;
        }

        
        /// <summary>
        /// The cast applies to cm before the multiply, so any fraction is dropped: getYc(58) gives
        /// 232, and getYc(58.9) also gives 232.
        /// </summary>
        private int getYc(double cm)
        {
            return (int)cm * 4;
        }

        /// <summary>
        /// Handles each PrintPage event by drawing the whole printstring in one DrawString call
        /// with an 8-point font. HasMorePages is never set, so output is a single page, and text
        /// that does not fit is not carried to another page.
        /// </summary>
        private void pd_PrintPage(Object sender, PrintPageEventArgs e)
        {
            // Declared outside the try so the finally block can dispose whichever of them were
            // created before a failure.
            Graphics g = null;
            Font fontprint = null;
            SolidBrush drawBrush =null;
            try
            {
                g = e.Graphics;
                fontprint = new Font("宋体", 8f);
                drawBrush = new SolidBrush(Color.Black);//字体颜色
                
                // x is the left margin, 20 with the constructors' margins.
                float x = e.MarginBounds.Left;//字符串输出的坐标点

                float y = e.MarginBounds.Top;//打印开始坐标
                // The vertical start is fixed at 20, whatever the top margin read above.
                y = 20;
                g.DrawString(this.printstring, fontprint, drawBrush, x, y, new StringFormat());
            }
            catch (Exception err)
            {
                // Drawing errors are logged and queued to the daily log instead of leaving the
                // print job as exceptions.
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", err.Message));
                GlobalVar.Instance.addDailyLogToQueue(err, 1);
               
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
                if (fontprint != null)
                {
                    fontprint.Dispose();
                }
                if (drawBrush != null)
                {
                    drawBrush.Dispose();
                }
            }
        }

        /// <summary>
        /// 格式化卡号
        /// </summary>
        /// <param name="ipPutStr"></param>
        /// <returns></returns>
        private string getxxxString(string ipPutStr)
        {
            String returnStr = "";
            // A null input throws here; in the builders, the catch then clears the ticket.
            int ipputLength = ipPutStr.Length;
            // Keeps the first and last character and masks the rest. For example, "admin" (5)
            // gives "a***n" and "ab" gives "a*". One character becomes "*", and an empty string
            // stays empty.
            switch (ipputLength)
            {
                case 1:
                    returnStr = "*";
                    break;
                case 2:
                    char ipPut2 = ipPutStr[0];
                    returnStr = ipPut2.ToString() + "*";
                    break;
                case 0:
                    returnStr = "";
                    break;
                default:
                    returnStr = ipPutStr.Substring(0, 1);
                    // Loops Length - 2 times, so the stars plus the two kept characters keep the
                    // original length.
                    for (int i = 0; i < ipPutStr.Length - 2; i++)
                    {
                        returnStr += "*";
                    }
                    returnStr += ipPutStr.Substring(ipPutStr.Length - 1, 1);
                    break;
            }
            return returnStr;
        }

        #region 准星交易打印
        /// <summary>
        /// Builds a sale receipt from precise-market items. Any exception, including a short
        /// transaction code, is logged and leaves printstring empty.
        /// </summary>
        public void GetPrintStr(string shopid, string userloginname, TransDetail transdetail,List<PreciseTransationItem> listPreciseTransationItem)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                ClientBLLBaseOp BLLOP = new ClientBLLBaseOp();
                SysShop_Info li = BLLOP.GetLocalShopInfo();
                // Uses the local shop's name only when its ShopID equals the one passed in;
                // otherwise the raw shopid is printed as the title.
                String shopname = (li != null && li.ShopID == shopid) ? li.ShopName : shopid;

                StringBuilder strNoSb = new StringBuilder();
                // A title up to 32 units wide, as counted by StringHelper.GetLength, is centred by
                // left padding: a width of 20 gives (32 - 20) / 2 = 6 spaces.
                int i = DataDAL.Utilities.StringHelper.GetLength(shopname);
                if (i <= 32)
                {
                    int blankcount = (32 - i) / 2;
                    for (int j = blankcount; j > 0; j--)
                    {
                        strNoSb.Insert(0, " ");
                    }
                }
                else
                {
                    // A longer title gets no padding and is cut every 16 characters of string
                    // Length, so a 40-character name prints as lines of 16, 16 and 8.
                    string shopnametemp = shopname;
                    string resultStr = "";

                    while (shopnametemp.Length > 16)
                    {
                        resultStr += shopnametemp.Substring(0, 16) + "\r\n";
                        shopnametemp = shopnametemp.Remove(0, 16);
                    }
                    resultStr += shopnametemp;
                    shopname = resultStr;
                }

                String gonghaostr = "工号:";
                String danhaostr = "单号:";

                sb.Append(strNoSb + shopname + "\r\n");
                sb.Append(gonghaostr + getxxxString(userloginname) + "\r\n");
                // Prints the first 21 characters of the code followed by a single '*'; the rest of
                // the code does not appear.
                sb.Append(danhaostr + transdetail.clientTransCode.Substring(0, 21) + "*" + "\r\n");

                // When the item list is null or empty, the header and footer stay as single blank
                // lines and no table is printed.
                string strmiddle = "\r\n";

                string listcom = "";
                string strend = "\r\n";

                if (listPreciseTransationItem != null && listPreciseTransationItem.Count > 0)
                {
                    int index = 0;
                    strmiddle = "   品名   数量  单价    小计\r\n" +
                                "================================\r\n";

                    foreach (PreciseTransationItem item in listPreciseTransationItem)
                    {
                        index = index + 1;
                        // The index column is three characters wide for indexes 1 to 99; from 100
                        // on, no space is added and the row shifts right.
                        listcom += index.ToString();
                        if (index.ToString().Length == 1) { listcom += "  "; }
                        else if (index.ToString().Length == 2) { listcom += " "; }

                        // A null name is replaced with "" on the item itself, so the caller's list
                        // is changed.
                        if (String.IsNullOrEmpty(item.comName)) { item.comName = ""; }
                        listcom += item.comName;
                        // A name of width 7 or more gets its own line, and the figures follow on
                        // the next line after a 10-space indent. A shorter name is padded to width
                        // 7, e.g. width 4 gets 3 spaces.
                        if (DataDAL.Utilities.StringHelper.GetLength(item.comName) >= 7)
                        {
                            listcom += "\r\n"+"          ";
                        }
                        else
                        {
                            for (int j = (7 - DataDAL.Utilities.StringHelper.GetLength(item.comName)); j > 0; j--)
                                {
                                    listcom += " ";
                                }
                        }

                        // Quantity, price and subtotal are written in their default string forms,
                        // separated by two spaces, with no column alignment.
                        listcom += item.transNumber;
                        listcom += "  ";
                        listcom += item.transPrice;
                        listcom += "  ";
                        listcom += item.transTotal;

                        listcom += "\r\n";
                    }

                    strend = "================================\r\n";
                }

                sb.Append(strmiddle);

                sb.Append(listcom);
                sb.Append(strend);

                // The total is formatted with two decimals, so 12.5 prints as 12.50.
                String str4 = "总计:" + transdetail.transTotal.ToString("f2");

                String str5 = "付款方式:";
                // The channel code chooses the payment label. For "wx" and "Alipay", transPayMeth
                // "0" or "1" refines it: wx with "1" gives 付款方式:微信二维码支付. Any other code prints
                // 其它方式.
                switch (GlobalVar.Instance.getPayChannelByPayChanelFlag(transdetail.payChannel).code)
                {
                    case "amount":
                        str5 += "现金支付";
                        break;
                    case "wx":
                        str5 += "微信";
                        switch (transdetail.transPayMeth)
                        {
                            case "0":
                                str5 += "刷卡支付";
                                break;
                            case "1":
                                str5 += "二维码支付";
                                break;
                            default:
                                str5 += "支付";
                                break;
                        }
                        break;
                    case "Alipay":
                        str5 += "支付宝";
                        switch (transdetail.transPayMeth)
                        {
                            case "0":
                                str5 += "条码支付";
                                break;
                            case "1":
                                str5 += "二维码支付";
                                break;
                            default:
                                str5 += "支付";
                                break;
                        }
                        break;

                    default:
                        str5 += "其它方式";
                        break;
                }

                // The print time is the local clock when the string is built, not the transaction
                // time.
                String str8 = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");

                sb.Append(str4 + "\r\n");
                sb.Append(str5 + "\r\n");
                sb.Append(str8 + "\r\n");

                

                // The three custom footer lines come from GlobalVar. A null one still adds an
                // empty line, since string concatenation treats null as empty.
                String customPrintContent1 = GlobalVar.Instance.customPrintContent1;
                String customPrintContent2 = GlobalVar.Instance.customPrintContent2;
                String customPrintContent3 = GlobalVar.Instance.customPrintContent3;

                sb.Append(customPrintContent1 + "\r\n");
                sb.Append(customPrintContent2 + "\r\n");
                sb.Append(customPrintContent3 + "\r\n");

                this.printstring = sb.ToString();
            }
            catch (Exception err)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", err.Message));
                GlobalVar.Instance.addDailyLogToQueue(err, 1);
                this.printstring = "";
            }
        }
        #endregion

        /// <summary>
        /// 生成要打印的字符串
        /// </summary>
        /// <param name="shopid">小铺编码</param>
        /// <param name="userloginname">登录账号</param>
        /// <param name="transdetail">交易记录</param>
        /// <param name="List_MainTransShow">主交易列表</param>
        public void GetPrintStr(string shopid, string userloginname, TransDetail transdetail, List<MainTransShow> List_MainTransShow)
        {
            try
            {
                // Same layout as the precise-market overload; only the item fields differ
                // (ComName, strComNumber, strComPrice, strSubTotal).
                StringBuilder sb = new StringBuilder();
                ClientBLLBaseOp BLLOP = new ClientBLLBaseOp();
                SysShop_Info li = BLLOP.GetLocalShopInfo();
                String shopname = (li != null && li.ShopID == shopid) ? li.ShopName : shopid;

                StringBuilder strNoSb = new StringBuilder();
                int i = DataDAL.Utilities.StringHelper.GetLength(shopname);
                if (i <= 32)
                {
                    int blankcount = (32 - i) / 2;
                    for (int j = blankcount; j > 0; j--)
                    {
                        strNoSb.Insert(0, " ");
                    }
                }
                else
                {
                    string shopnametemp = shopname;
                    string resultStr = "";

                    while (shopnametemp.Length > 16)
                    {
                        resultStr += shopnametemp.Substring(0, 16) + "\r\n";
                        shopnametemp = shopnametemp.Remove(0, 16);
                    }
                    resultStr += shopnametemp;
                    shopname = resultStr;
                }

                String gonghaostr = "工号:";
                String danhaostr = "单号:";

                sb.Append(strNoSb + shopname + "\r\n");
                sb.Append(gonghaostr + getxxxString(userloginname) + "\r\n");
                // Needs a clientTransCode of at least 21 characters; a shorter one throws, and the
                // catch below clears printstring.
                sb.Append(danhaostr + transdetail.clientTransCode.Substring(0, 21) + "*" + "\r\n");

                string strmiddle = "\r\n";

                string listcom = "";
                string strend = "\r\n";

                if (List_MainTransShow != null && List_MainTransShow.Count > 0)
                {
                    int index = 0;
                    strmiddle = "   品名   数量  单价    小计\r\n" +
                                "================================\r\n";

                    foreach (MainTransShow item in List_MainTransShow)
                    {
                        index = index + 1;
                        listcom += index.ToString();
                        if (index.ToString().Length == 1) { listcom += "  "; }
                        else if (index.ToString().Length == 2) { listcom += " "; }

                        // A null ComName is also filled with "" on the caller's item.
                        if (String.IsNullOrEmpty(item.ComName)) { item.ComName = ""; }
                        listcom += item.ComName;
                        if (DataDAL.Utilities.StringHelper.GetLength(item.ComName) >= 7)
                        {
                            listcom += "\r\n" + "          ";
                        }
                        else
                        {
                            for (int j = (7 - DataDAL.Utilities.StringHelper.GetLength(item.ComName)); j > 0; j--)
                            {
                                listcom += " ";
                            }
                        }
                        
                        listcom += item.strComNumber;
                        listcom += "  ";
                        listcom += item.strComPrice;
                        listcom += "  ";
                        listcom += item.strSubTotal;

                        listcom += "\r\n";
                    }

                    strend = "================================\r\n";
                }

                sb.Append(strmiddle);

                sb.Append(listcom);
                sb.Append(strend);

                String str4 = "总计:" + transdetail.transTotal.ToString("f2");

                String str5 = "付款方式:";
                switch (GlobalVar.Instance.getPayChannelByPayChanelFlag(transdetail.payChannel).code)
                {
                    case "amount":
                        str5 += "现金支付";
                        break;
                    case "wx":
                        str5 += "微信";
                        switch (transdetail.transPayMeth)
                        {
                            case "0":
                                str5 += "刷卡支付";
                                break;
                            case "1":
                                str5 += "二维码支付";
                                break;
                            default:
                                str5 += "支付";
                                break;
                        }
                        break;
                    case "Alipay":
                        str5 += "支付宝";
                        switch (transdetail.transPayMeth)
                        {
                            case "0":
                                str5 += "条码支付";
                                break;
                            case "1":
                                str5 += "二维码支付";
                                break;
                            default:
                                str5 += "支付";
                                break;
                        }
                        break;
                    default:
                        str5 += "其它方式";
                        break;
                }

                // Stamped with the current time, like the other builders.
                String str8 = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");

                sb.Append(str4 + "\r\n");
                sb.Append(str5 + "\r\n");
                sb.Append(str8 + "\r\n");

                String customPrintContent1 = GlobalVar.Instance.customPrintContent1;
                String customPrintContent2 = GlobalVar.Instance.customPrintContent2;
                String customPrintContent3 = GlobalVar.Instance.customPrintContent3;

                sb.Append(customPrintContent1 + "\r\n");
                sb.Append(customPrintContent2 + "\r\n");
                sb.Append(customPrintContent3 + "\r\n");

                this.printstring = sb.ToString();
            }
            catch (Exception err)
            {
                // Any failure while building is logged and queued to the daily log, and
                // printstring is cleared so NowPrint returns false.
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", err.Message));
                GlobalVar.Instance.addDailyLogToQueue(err, 1);
                this.printstring = "";
            }
        }

        /// <summary>
        /// Reprint variant: reloads the TransDetail by transcode and accountid, prints the given
        /// sub-detail rows, and marks the time line with 重打印!.
        /// </summary>
        public void GetPrintStr(String accountid,string shopid,String userloginname,String transcode,List<SubTransDetailShow> List_SubTransDetailShow)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                ClientBLLBaseOp BLLOP = new ClientBLLBaseOp();
                // If the lookup returns null, the first member access below throws and the catch
                // clears printstring.
                TransDetail _transDetail = BLLOP.GetTransDetailByID(transcode, accountid);
                SysShop_Info li = BLLOP.GetLocalShopInfo();
                String shopname = (li != null && li.ShopID == shopid) ? li.ShopName : shopid;

                StringBuilder strNoSb = new StringBuilder();
                int i = DataDAL.Utilities.StringHelper.GetLength(shopname);
                if (i <= 32)
                {
                    int blankcount = (32 - i) / 2;
                    for (int j = blankcount; j > 0; j--)
                    {
                        strNoSb.Insert(0, " ");
                    }
                }
                else
                {
                    string shopnametemp = shopname;
                    string resultStr = "";

                    while (shopnametemp.Length > 16)
                    {
                        resultStr += shopnametemp.Substring(0, 16) + "\r\n";
                        shopnametemp = shopnametemp.Remove(0, 16);
                    }
                    resultStr += shopnametemp;
                    shopname = resultStr;
                }

                String gonghaostr = "工号:";
                String danhaostr = "单号:";

                sb.Append(strNoSb + shopname + "\r\n");
                sb.Append(gonghaostr + getxxxString(userloginname) + "\r\n");
                sb.Append(danhaostr + _transDetail.clientTransCode.Substring(0, 21) + "*" + "\r\n");

                string strmiddle = "\r\n";

                string listcom = "";
                string strend = "\r\n";

                // Rows are built as in the other overloads: index, name, then quantity, price and
                // total from the string fields of SubTransDetailShow.
                if (List_SubTransDetailShow != null && List_SubTransDetailShow.Count >0)
                {
                    int index = 0;
                    strmiddle = "   品名   数量  单价    小计\r\n" +
                                "================================\r\n";

                    foreach (SubTransDetailShow item in List_SubTransDetailShow)
                    {
                        index = index + 1;
                        listcom += index.ToString();
                        if (index.ToString().Length == 1) { listcom += "  "; }
                        else if (index.ToString().Length == 2) { listcom += " "; }

                        if (String.IsNullOrEmpty(item.comName)) { item.comName = ""; }
                        listcom += item.comName;
                        if (DataDAL.Utilities.StringHelper.GetLength(item.comName) >= 7)
                        {
                            listcom += "\r\n" + "          ";
                        }
                        else
                        {
                            for (int j = (7 - DataDAL.Utilities.StringHelper.GetLength(item.comName)); j > 0; j--)
                            {
                                listcom += " ";
                            }
                        }

                        listcom += item.strTransNumber;
                        listcom += "  ";
                        listcom += item.strTransPrice;
                        listcom += "  ";
                        listcom += item.strTransTotal;

                        listcom += "\r\n";
                    }

                    strend = "================================\r\n";
                }

                sb.Append(strmiddle);

                sb.Append(listcom);
                sb.Append(strend);

                // The total and payment come from the reloaded record, not from the rows passed
                // in.
                String str4 = "总计:" + _transDetail.transTotal.ToString("f2");

                String str5 = "付款方式:";
                switch (GlobalVar.Instance.getPayChannelByPayChanelFlag(_transDetail.payChannel).code)
                {
                    case "amount":
                        str5 += "现金支付";
                        break;
                    case "wx":
                        str5 += "微信";
                        switch(_transDetail.transPayMeth)
                        {
                            case "0":
                                str5 += "刷卡支付";
                                break;
                            case "1":
                                str5 += "二维码支付";
                                break;
                            default:
                                str5 += "支付";
                                break;
                        }
                        break;
                    case "Alipay":
                        str5 += "支付宝";
                        switch (_transDetail.transPayMeth)
                        {
                            case "0":
                                str5 += "条码支付";
                                break;
                            case "1":
                                str5 += "二维码支付";
                                break;
                            default:
                                str5 += "支付";
                                break;
                        }
                        break;
                    default:
                        str5 += "其它方式";
                        break;
                }

                // The 重打印! prefix is what separates a reprint from the first print on paper.
                String str8 = "重打印! "+System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");

                sb.Append(str4 + "\r\n");
                sb.Append(str5 + "\r\n");
                sb.Append(str8 + "\r\n");


                String customPrintContent1 = GlobalVar.Instance.customPrintContent1;
                String customPrintContent2 = GlobalVar.Instance.customPrintContent2;
                String customPrintContent3 = GlobalVar.Instance.customPrintContent3;

                sb.Append(customPrintContent1 + "\r\n");
                sb.Append(customPrintContent2 + "\r\n");
                sb.Append(customPrintContent3 + "\r\n");

                this.printstring = sb.ToString();
            }
            catch (Exception err)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", err.Message));
                GlobalVar.Instance.addDailyLogToQueue(err, 1);
                this.printstring = "";
            }
        }

        /// <summary>
        /// Builds the daily settlement ticket from dayticketshow: the shop title, the begin and end
        /// times, then cash, WeChat and overall sections, each with a count and an amount.
        /// </summary>
        public void DayBalGetPringStr(string shopid, DayTicketShow dayticketshow)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                ClientBLLBaseOp BLLOP = new ClientBLLBaseOp();
                SysShop_Info li = BLLOP.GetLocalShopInfo();
                String shopname = (li != null && li.ShopID == shopid) ? li.ShopName : shopid;

                string strshop = "";
                int i = DataDAL.Utilities.StringHelper.GetLength(shopname);
                if (i <= 32)
                {
                    int blankcount = (32 - i) / 2;
                    for (int j = blankcount; j > 0; j--)
                    {
                        // Strings are immutable, so each Insert result must be assigned back for
                        // the padding to accumulate.
                        strshop = strshop.Insert(0, " ");
                    }
                }
                else
                {
                    string _tmpshopname = shopname;
                    string _tmpresultStr = "";

                    while (_tmpshopname.Length > 16)
                    {
                        _tmpresultStr += _tmpshopname.Substring(0, 16) + "\r\n";
                        _tmpshopname = _tmpshopname.Remove(0, 16);
                    }
                    _tmpresultStr += _tmpshopname;
                    shopname = _tmpresultStr;
                }

                sb.Append(strshop + shopname + "\r\n");
                // begintime and endtime are appended in whatever string form their types produce.
                sb.Append("开始时间:" + dayticketshow.begintime + "\r\n");
                sb.Append("结束时间:" + dayticketshow.endtime + "\r\n");
                sb.Append("================================\r\n");
                sb.Append("          现金支付情况\r\n");
                // Counts use "f0" and amounts "f2", so 3 and 45.6 print as 3 and 45.60.
                sb.Append("交易笔数:" + dayticketshow.cash_count.ToString("f0") + "\r\n");
                sb.Append("交易金额:" + dayticketshow.cash_transtotal.ToString("f2") + "\r\n");
                sb.Append("================================\r\n");
                sb.Append("          微信支付情况\r\n");
                sb.Append("交易笔数:" + dayticketshow.wechat_count.ToString("f0") + "\r\n");
                sb.Append("交易金额:" + dayticketshow.wechat_transtotal.ToString("f2") + "\r\n");
                sb.Append("================================\r\n");
                sb.Append("            汇总情况\r\n");
                // The summary figures are taken as given from dayticketshow, not added up from the
                // two sections above.
                sb.Append("交易笔数:" + dayticketshow.count.ToString("f0") + "\r\n");
                sb.Append("交易金额:" + dayticketshow.transtotal.ToString("f2") + "\r\n");
                sb.Append("================================\r\n");

                string str = "打印时间:" + System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");

                // The last line has no trailing newline, unlike the receipt builders.
                sb.Append(str);

                this.printstring = sb.ToString();
            }
            catch (Exception err)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", err.Message));
                GlobalVar.Instance.addDailyLogToQueue(err, 1);
                this.printstring = "";
            }
        }         

       

        /// <summary>
        /// 直接打印
        /// </summary>
        /// <param name="printNumber"></param>
        /// <returns></returns>
        public bool NowPrint(Int16 printNumber=1)
        {
            // An empty printstring means no builder ran or the last one failed, so nothing is
            // sent.
            if (String.IsNullOrEmpty(this.printstring))
            {
                return false;
            }

            // Copies is set before any dialog receives this document.
            pd.PrinterSettings.Copies = printNumber;
            
            // Subscribes pd_PrintPage once, removing any earlier subscription first.
            pd.PrintPage -= new PrintPageEventHandler(pd_PrintPage);
            pd.PrintPage +=new PrintPageEventHandler(pd_PrintPage);
            PrintDialog printDialog1 = null;
            PageSetupDialog pageSetupDialog1 = null;
            PrintPreviewDialog printPreviewDialog1 = null;
            try
            {
                // Dialogs run in the order printer, page setup, preview, and each appears only
                // when its flag is "0". A non-OK result from any of them ends the call with false
                // and nothing printed. With the parameterless constructor, all flags are "1", so
                // printing goes straight to the printer.
                if (this.ifprintDialog == "0")
                {
                    printDialog1 = new PrintDialog();
                    printDialog1.Document = pd;                 //把预览的文档内容赋给打印窗口

                    if (printDialog1.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }

                if (this.ifPageSetupDialog == "0")
                {
                    pageSetupDialog1 = new PageSetupDialog();
                    pageSetupDialog1.Document = pd;             //把预览的文档内容赋给打印设置窗口

                    if (pageSetupDialog1.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }

                if (this.ifPrintPreviewDialog == "0")
                {
                    printPreviewDialog1 = new PrintPreviewDialog();
                    printPreviewDialog1.Document = pd;          //把预览的文档内容赋给打印预览内容窗口

                    if (printPreviewDialog1.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }
                
                // Print raises PrintPage, which pd_PrintPage handles by drawing printstring.
                pd.Print();       //完成打印工作

                return true;
            }
            catch (Exception err)
            {
                // A print failure is logged and queued, and the method reports false.
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", err.Message));
                GlobalVar.Instance.addDailyLogToQueue(err, 1);
                return false;
            }
            finally
            {
                // The dialogs are disposed on every path, including the early returns.
                if (printDialog1 != null)
                {
                    printDialog1.Dispose();
                }
                if (pageSetupDialog1 != null)
                {
                    pageSetupDialog1.Dispose();
                }
                if (printPreviewDialog1 != null)
                {
                    printPreviewDialog1.Dispose();
                }
            }
        }

        /// <summary>
        /// 直接打印，打印传入的字符串
        /// </summary>
        /// <param name="prtstr"></param>
        /// <returns></returns>
        public bool NowPrint(string prtstr)
        {
            // Replaces any built ticket and prints one copy; a null or empty string makes the call
            // return false.
            this.printstring = prtstr;
           return NowPrint();
        }

        public void Dispose()
        {
            // Only pd needs releasing here; the dialogs are disposed within NowPrint.
            if (pd != null)
            {
                pd.Dispose();
            }
        }

        public void OpenCashBox()
        {
          
        }

        /// <summary>
        /// 获取默认打印机
        /// </summary>
        /// <returns>默认打印机名称</returns>
        public string DefaultPrinter()
        {
            // The name of the printer this document targets: the one passed to the constructor, or
            // otherwise the one PrintDocument chose on creation.
            return this.pd.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// 获取系统安装的打印机
        /// </summary>
        /// <returns></returns>
        public List<String> GetLocalPrinters()
        {
            // The current printer is listed first, followed by each installed printer not already
            // present, so no name appears twice.
            List<string> MyPrinters = new List<string>();
            MyPrinters.Add(DefaultPrinter());

            foreach (string sPrint in PrinterSettings.InstalledPrinters)
            {
                if (!MyPrinters.Contains(sPrint))
                {
                    MyPrinters.Add(sPrint);
                }
            }
            return MyPrinters;
        }
    }




}
