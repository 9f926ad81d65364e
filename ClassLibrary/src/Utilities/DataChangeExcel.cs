/*
 * Exports transaction records and their line items to a legacy .xls file in a folder under the
 * current user's Personal folder, and returns the generated file name. The constructor fills four
 * code-to-label lists whose positions match their numeric codes, and the row writers turn record
 * fields into display text by indexing or searching those lists. WriteToExcel first builds a
 * two-sheet NPOI HSSF workbook. Any exception while building or saving it is logged, and the same
 * data and path go to DirectWriteFileToExcel, which writes the header and main rows as
 * tab-separated text. Callers get only the file name, or an empty string when the fallback also
 * fails.
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace ClassLibrary.Utilities
{
    public class DataChangeExcel
    {
         /// <summary>
         /// Payment-method table, and the only one whose entries carry a TypeCode, so
         /// GetPayMethodShowByTypeCode searches it. The constructor replaces this initial empty
         /// list, as it does the other three.
         /// </summary>
         List<TypeShow> PayMethodShow = new List<TypeShow>();   //支付方式

         /// <summary>
         /// Transaction-state labels, indexed directly by the numeric transState, so only the
         /// values 0 to 2 have a label.
         /// </summary>
         List<TypeShow> TransStateShow = new List<TypeShow>();  //交易状态

         /// <summary>
         /// Order-type labels, indexed by the first character of isRefund, so only '0' and '1'
         /// resolve.
         /// </summary>
         List<TypeShow> TransTypeShow = new List<TypeShow>();   //交易类型

         /// <summary>
         /// Refund-mark labels, indexed by the second character of isRefund ('0' to '2'). Entry 0
         /// has an empty name, so a row without a refund shows a blank cell.
         /// </summary>
         List<TypeShow> RefundShow = new List<TypeShow>();      //退款标记


         /// <summary>
         /// Returns the first entry whose TypeCode equals typeCode by ordinal, case-sensitive
         /// comparison, or null when none matches. For example, "wx" yields the entry with
         /// TypeValue "1", while "WX" or null yields null. Both row writers read TypeValue from the
         /// result straight away, so a channel code missing from this list raises an exception
         /// there.
         /// </summary>
         public TypeShow GetPayMethodShowByTypeCode(string  typeCode )
         {
             for (int i = 0; i < PayMethodShow.Count; i++)
             {
                 if (PayMethodShow[i].TypeCode == typeCode)
                 {
                     return PayMethodShow[i];
                 }
             }
             return null;
         }


        /// <summary>
        /// 支付方式
        /// </summary>
        private void GetList_PayMethodShow()
        {
            // A new list is created rather than cleared, so repeated calls still leave exactly
            // three entries. Each TypeValue equals its list index.
            PayMethodShow = new List<TypeShow>();
            TypeShow showInfo = new TypeShow();
            showInfo.TypeValue = "0";
            showInfo.TypeName = "现金支付";
            showInfo.TypeCode = "amount";
            PayMethodShow.Add(showInfo);

            TypeShow showInfo1 = new TypeShow();
            showInfo1.TypeValue = "1";
            showInfo1.TypeName = "微信支付";
            showInfo1.TypeCode = "wx";
            PayMethodShow.Add(showInfo1);

            TypeShow showInfo2 = new TypeShow();
            showInfo2.TypeValue = "2";
            showInfo2.TypeName = "支付宝支付";
            showInfo2.TypeCode = "Alipay";
            PayMethodShow.Add(showInfo2);

        }

        /// <summary>
        /// 交易状态
        /// </summary>
        private void GetList_TransStateShow()
        {
            // TypeValue equals list position here too, and the row writers depend on it: state 2
            // is read from index 2.
            TransStateShow = new List<TypeShow>();
            TypeShow showInfo = new TypeShow();
            showInfo.TypeValue = "0";
            showInfo.TypeName = "交易成功";
            TransStateShow.Add(showInfo);
            TypeShow showInfo1 = new TypeShow();
            showInfo1.TypeValue = "1";
            showInfo1.TypeName = "交易失败";
            TransStateShow.Add(showInfo1);
            TypeShow showInfo2 = new TypeShow();
            showInfo2.TypeValue = "2";
            showInfo2.TypeName = "处理中";
            TransStateShow.Add(showInfo2);
        }

        /// <summary>
        /// 交易类型
        /// </summary>
        private void GetList_TransTypeShow()
        {
            TransTypeShow = new List<TypeShow>();
            TypeShow showInfo = new TypeShow();
            showInfo.TypeValue = "0";
            showInfo.TypeName = "交易订单";
            TransTypeShow.Add(showInfo);
            TypeShow showInfo1 = new TypeShow();
            showInfo1.TypeValue = "1";
            showInfo1.TypeName = "退款订单";
            TransTypeShow.Add(showInfo1);
        }

        /// <summary>
        /// 是否退款
        /// </summary>
        private void GetList_RefundShow()
        {
            RefundShow = new List<TypeShow>();
            TypeShow showInfo = new TypeShow();
            showInfo.TypeValue = "0";
            showInfo.TypeName = "";
            RefundShow.Add(showInfo);
            TypeShow showInfo1 = new TypeShow();
            showInfo1.TypeValue = "1";
            showInfo1.TypeName = "全额退款";
            RefundShow.Add(showInfo1);
            TypeShow showInfo2 = new TypeShow();
            showInfo2.TypeValue = "2";
            showInfo2.TypeName = "部分退款";
            RefundShow.Add(showInfo2);
        }

        /// <summary>
        /// All four lists must be filled before either export method runs, because the row writers
        /// index into them.
        /// </summary>
        public DataChangeExcel()
         {
             //初始化类型List
             GetList_PayMethodShow();
             GetList_TransStateShow();
             GetList_TransTypeShow();
             GetList_RefundShow();
         }
        /// <summary>
        /// 将明细导出为Excel文件
        /// 格式支持（.xls）2003版本
        /// </summary>
        public string WriteToExcel(List<TransDetail> list_table,
                                   List<SubTransDetailShow> list_subtable,
                                   string begintime, string endtime, string paymeth)  //撤销时传入空集为""
        {
            // The value 1 selects the NPOI workbook path. Only the catch below changes it to 2,
            // which selects the text fallback.
            int step = 1;  //直接写文件的标记

            // The folder is the Personal special folder plus the subfolder name that
            // HttpConfig.getConfig returns for the key DataChangeExcel_Path, joined with a
            // backslash.
            string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + ClassLibrary.Httplib.HttpConfig.getConfig("DataChangeExcel_Path", "SYVAVEXRetail").ToString();  //目录格式“c:\\User\\Personal\\SYVAVEXRetail”

            // The date, time of day and milliseconds go into the name; e.g. 20240105_093012_123.xls.
            string filename = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xls"; //生成文件名称

            // The full path is used for writing, but only the bare file name is returned, so
            // callers must know the folder to open the file.
            string strFilePath = appPath+"\\"+ filename;  //全路径名称

            // Creates the folder and any missing parents, and does nothing if it already exists.
            // This step and the path steps above sit outside the try, so their exceptions reach
            // the caller instead of triggering the fallback.
            Directory.CreateDirectory(appPath);

              if (step == 1)
              { 
                  // Declared before the try so the finally block can dispose the stream whichever
                  // step fails.
                  HSSFWorkbook book = null;
                  FileStream file = null;
                try
                {
                    book = new HSSFWorkbook();//创建xls工程（2003版本）
                  ISheet sheet1 = book.CreateSheet("交易明细");  //创建sheet1;

                  // Rows 0 to 3 hold the blank title row, the query conditions, the section label
                  // and the column headers, so data starts at row index 4.
                  IRow rowA = sheet1.CreateRow(0);       //第A行（空行）标题位置

                  IRow rowb = sheet1.CreateRow(1);       //第B行（查询条件）
                  IRow rowc = sheet1.CreateRow(2);       //第C行（显示数据）
                  IRow rowd = sheet1.CreateRow(3);       //第D行（表头）

                  //第1行
                  rowb.CreateCell(0).SetCellValue("查询条件：");
                  rowb.CreateCell(1).SetCellValue("起止时间段：");
                  // Begin and end times are written exactly as passed in; nothing parses or
                  // validates them.
                  rowb.CreateCell(2).SetCellValue(string.Format("{0} 到 {1}", begintime, endtime));
                  // The payment-method label and value are added only when paymeth is non-empty;
                  // otherwise cells 3 and 4 of this row are never created.
                  if (!string.IsNullOrEmpty(paymeth))
                  {
                      rowb.CreateCell(3).SetCellValue("付费方式：");
                      rowb.CreateCell(4).SetCellValue(paymeth);
                  }
                  rowc.CreateCell(0).SetCellValue("交易明细：");

                  //第2行
                    rowd.CreateCell(0).SetCellValue("交易订单号");
                    rowd.CreateCell(1).SetCellValue("摘要");
                    rowd.CreateCell(2).SetCellValue("交易价格");
                    rowd.CreateCell(3).SetCellValue("交易成本");
                    rowd.CreateCell(4).SetCellValue("手续费");
                    rowd.CreateCell(5).SetCellValue("交易方式");
                    rowd.CreateCell(6).SetCellValue("详细方式");
                    rowd.CreateCell(7).SetCellValue("交易人");
                    rowd.CreateCell(8).SetCellValue("交易时间");
                    rowd.CreateCell(9).SetCellValue("交易状态");
                    rowd.CreateCell(10).SetCellValue("订单类型");
                    rowd.CreateCell(11).SetCellValue("是否退款");
                    rowd.CreateCell(12).SetCellValue("被退款的交易订单");

                  //后续行
                  for (int i = 0; i < (list_table.Count); i++)
                  {
                      // Record i goes to row i + 4, below the four header rows, so the first
                      // record lands on index 4.
                      IRow rowi = sheet1.CreateRow(i + 4);
                      rowi.CreateCell(0).SetCellValue(list_table[i].clientTransCode.ToString());
                      rowi.CreateCell(1).SetCellValue(list_table[i].transDesc.ToString());
                      // Amounts are stored as text with two decimals in the current culture. For
                      // example, 12.5 becomes "12.50", so Excel treats these cells as strings
                      // rather than numbers.
                      rowi.CreateCell(2).SetCellValue(list_table[i].transTotal.ToString("f2"));
                      rowi.CreateCell(3).SetCellValue(list_table[i].transCostTotal.ToString("f2"));
                      rowi.CreateCell(4).SetCellValue(list_table[i].fee.ToString("f2"));
                      rowi.CreateCell(5).SetCellValue(GlobalVar.Instance.getPayChannelByPayChanelFlag(list_table[i].payChannel).payChanelName);

                      // Column 6 starts blank and is replaced below only when the channel's
                      // pay-method entry has TypeValue "1". The last CreateCell call for this
                      // column sets what the row shows.
                      rowi.CreateCell(6).SetCellValue("");
                      // Looks up the channel through GlobalVar, then looks up its code in
                      // PayMethodShow. When that code is absent, the lookup returns null and
                      // reading TypeValue throws, which sends the whole export to the text
                      // fallback.
                      if (GetPayMethodShowByTypeCode(GlobalVar.Instance.getPayChannelByPayChanelFlag(list_table[i].payChannel).code).TypeValue == "1")     //类型微信
                      {
                          // A record on this channel gets the first label by default; only a
                          // transPayMeth of exactly "1" replaces it with the second.
                          rowi.CreateCell(6).SetCellValue("刷卡支付");
                          if (!string.IsNullOrEmpty(list_table[i].transPayMeth) && (list_table[i].transPayMeth == "1"))
                          {
                              rowi.CreateCell(6).SetCellValue("公众号支付");
                          }
                      }

                      rowi.CreateCell(7).SetCellValue(list_table[i].createUserName.ToString());
                      // Inserts separators into a compact timestamp string, with each index
                      // counting the earlier insertions: "12345678901234" becomes "1234-56-78
                      // 90:12:34". A string shorter than 12 characters makes the last Insert throw
                      // ArgumentOutOfRangeException.
                      rowi.CreateCell(8).SetCellValue(list_table[i].clientCreateTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
                      // transState is converted to an int and used as a list index. A value
                      // outside 0 to 2 throws and sends the export to the fallback.
                      rowi.CreateCell(9).SetCellValue(TransStateShow[Convert.ToInt32(list_table[i].transState)].TypeName);
                      // isRefund is read one character at a time. For "12", the first character
                      // picks order-type index 1 and, on the next line, the second picks refund
                      // index 2. The string needs at least two digit characters.
                      rowi.CreateCell(10).SetCellValue(TransTypeShow[Convert.ToInt32(list_table[i].isRefund[0].ToString())].TypeName);
                      rowi.CreateCell(11).SetCellValue(RefundShow[Convert.ToInt32(list_table[i].isRefund[1].ToString())].TypeName);
                      rowi.CreateCell(12).SetCellValue(list_table[i].refundClientTransCode.ToString());
                  }

                  // The line-item sheet repeats the same four header rows, with its own section
                  // label and columns.
                  ISheet sheet2 = book.CreateSheet("详细交易明细");  //创建sheet2;

                  IRow rowA2 = sheet2.CreateRow(0);       //第A行（空行）标题位置

                  IRow rowb2 = sheet2.CreateRow(1);       //第B行（查询条件）
                  IRow rowc2 = sheet2.CreateRow(2);       //第C行（显示数据）
                  IRow rowd2 = sheet2.CreateRow(3);       //第D行（表头）

                  //第1行
                  rowb2.CreateCell(0).SetCellValue("查询条件：");
                  rowb2.CreateCell(1).SetCellValue("起止时间段：");
                  rowb2.CreateCell(2).SetCellValue(string.Format("{0} 到 {1}", begintime, endtime));
                  if (!string.IsNullOrEmpty(paymeth))
                  {
                      rowb2.CreateCell(3).SetCellValue("付费方式：");
                      rowb2.CreateCell(4).SetCellValue(paymeth);
                  }
                  rowc2.CreateCell(0).SetCellValue("详细交易明细：");

                  //第2行
                    rowd2.CreateCell(0).SetCellValue("交易流水号");
                    rowd2.CreateCell(1).SetCellValue("序号");
                    rowd2.CreateCell(2).SetCellValue("商品名称");
                    rowd2.CreateCell(3).SetCellValue("交易数量");
                    rowd2.CreateCell(4).SetCellValue("交易单价");
                    rowd2.CreateCell(5).SetCellValue("交易小计");
                    rowd2.CreateCell(6).SetCellValue("成本单价");
                    rowd2.CreateCell(7).SetCellValue("成本小计");


                  //后续行
                  for (int i = 0; i < (list_subtable.Count); i++)
                  {
                      // Line items are written from their own list, independent of the main rows,
                      // again starting at row index 4.
                      IRow rowi = sheet2.CreateRow(i + 4);
                      rowi.CreateCell(0).SetCellValue(list_subtable[i].clientTransCode.ToString());
                      rowi.CreateCell(1).SetCellValue(list_subtable[i].subTransCode.ToString());
                      rowi.CreateCell(2).SetCellValue(list_subtable[i].comName.ToString());
                      // Quantity is formatted with no decimals, so 3 becomes "3"; the money
                      // columns keep two decimals.
                      rowi.CreateCell(3).SetCellValue(list_subtable[i].transNumber.ToString("f0"));
                      rowi.CreateCell(4).SetCellValue(list_subtable[i].transPrice.ToString("f2"));
                      rowi.CreateCell(5).SetCellValue(list_subtable[i].transTotal.ToString("f2"));
                      rowi.CreateCell(6).SetCellValue(list_subtable[i].transCost.ToString("f2"));
                      rowi.CreateCell(7).SetCellValue(list_subtable[i].transCostTotal.ToString("f2"));
                  }

                  //写入到客户端
                  file = new FileStream(strFilePath, FileMode.Create);
                  book.Write(file);

                  // Both objects are closed here on success; the finally block matters only when
                  // an exception left the stream open.
                  file.Close();
                  book.Close();
                  return filename;
                }
                catch (Exception ex)
                {
                    // The log title records the source file, method name and line of this frame;
                    // the file and line are available only when debug symbols are present.
                    StackFrame current = new StackTrace(new StackFrame(true)).GetFrame(0);
                    LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", current.GetFileName(), current.GetMethod().Name, current.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));

                    // The fallback opens the same path without appending, so any partial workbook
                    // output is replaced.
                    step = 2;   //进行简单.xls方式写一模式
                }
                finally
                {
                    // Releases the stream when an exception occurred after it was opened; after a
                    // successful Close, the extra Dispose has no effect.
                    if (file != null)
                    {
                        file.Dispose();
                    }
                }
            }

            //进行简单.xls方式写一模式
            if (step == 2)
            {
                // The fallback's result, either the file name or an empty string, is returned as
                // it is.
                return DirectWriteFileToExcel(filename, strFilePath, list_table,list_subtable, begintime, endtime,  paymeth);
            }



            return "";
        }


        /// <summary>
        /// 将明细导出为Excel文件
        /// 格式（.xls）；文件内容以“\t”分隔
        /// </summary>
        private string DirectWriteFileToExcel(string filename, string strFilePath, List<TransDetail> list_table,
                                                                                        List<SubTransDetailShow> list_subtable,
                                                                                        string begintime, string endtime, string paymeth)
        {

            LogHelper.WriteDebug(string.Format("此电脑Office办公软件未安装或有问题"), string.Format("使用直接写文件的方式生成.xls"));
           
            // 交易明细

            StreamWriter write=null ;

            try
            {
                // Opened with the system ANSI code page, replacing any content already at this
                // path.
                write = new StreamWriter(strFilePath, false, Encoding.Default);

                // Lines mirror the sheet rows: a blank first line, the query conditions, the
                // section label, the header, then one line per record. Tabs separate cells and
                // CRLF ends each line.
                write.Write("\r\n");
                // Every cell, including the last one on a line, is followed by a tab, so each line
                // ends with a trailing tab before the CRLF.
                write.Write(string.Format("查询条件：\t起止时间段：\t{0} 到 {1}\t", begintime, endtime));

                if (!string.IsNullOrEmpty(paymeth))
                {
                    write.Write(string.Format("付费方式：\t{0}\t", paymeth));
                }
                write.Write("\r\n");
                write.Write(string.Format("交易明细：\t"));

                write.Write("\r\n");
                write.Write(string.Format("交易订单号\t摘要\t交易价格\t交易成本\t手续费\t交易方式\t详细方式\t交易人\t交易时间\t交易状态\t订单类型\t是否退款\t被退款的交易订单\t"));

                write.Write("\r\n");
                // Each record's fields are written in the same order as the 13 header columns.
                for (int i = 0; i < (list_table.Count); i++)
                {
                    write.Write((list_table[i].clientTransCode.ToString()) + "\t");
                    write.Write((list_table[i].transDesc.ToString()) + "\t");
                    write.Write((list_table[i].transTotal.ToString("f2")) + "\t");
                    write.Write((list_table[i].transCostTotal.ToString("f2")) + "\t");
                    write.Write((list_table[i].fee.ToString("f2")) + "\t");

                    write.Write((GlobalVar.Instance.getPayChannelByPayChanelFlag(list_table[i].payChannel).payChanelName) + "\t");

                    // Same null and index rules as the workbook path; a failure here logs and
                    // returns an empty name, and the file may then hold part of the rows.
                    if (GetPayMethodShowByTypeCode(GlobalVar.Instance.getPayChannelByPayChanelFlag(list_table[i].payChannel).code).TypeValue == "1")     //类型微信
                    {
                        if (!string.IsNullOrEmpty(list_table[i].transPayMeth ) && (list_table[i].transPayMeth == "1"))
                        {
                        write.Write("公众号支付" + "\t");
                        }
                        else
                        {
                        write.Write("刷卡支付" + "\t");
                        }
                    }
                    else
                    {
                      // A blank cell keeps the later columns aligned when the channel is not the
                      // TypeValue "1" entry.
                      write.Write("" + "\t");
                    }

                    write.Write((list_table[i].createUserName.ToString()) + "\t");
                    // Uses the same timestamp insertion as the workbook path, with the same
                    // 12-character minimum.
                    write.Write((list_table[i].clientCreateTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":")) + "\t");
                    // Uses the same list-index conversions as the workbook path; out-of-range
                    // values throw and end in the catch below.
                    write.Write((TransStateShow[Convert.ToInt32(list_table[i].transState)].TypeName) + "\t");

                    write.Write((TransTypeShow[Convert.ToInt32(list_table[i].isRefund[0].ToString())].TypeName) + "\t");

                    write.Write((RefundShow[Convert.ToInt32(list_table[i].isRefund[1].ToString())].TypeName) + "\t");

                    write.Write((list_table[i].refundClientTransCode.ToString()) + "\t");
                    write.Write("\r\n");
                }


                write.Flush();
                write.Close();

                // Logs the record count and the file name after the file has been closed.
                LogHelper.WriteDebug(string.Format("WriteToExcel End,导出交易总数：{0}", list_table.Count), string.Format("导出文件名称：{0}", filename));
                return filename;

            }
            catch (Exception  ex)
            {
                StackFrame current = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", current.GetFileName(), current.GetMethod().Name, current.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));

                // Returns an empty string after an error, signalling that no complete file was
                // made.
                return "";
            }
            finally
            {
                if (write != null)
                {
                    write.Dispose();
                }

            }

        }

    }


}
