/*
 * Refreshes locally stored commodity records for the commodities touched by a stock operation. The
 * constructor uses inputType to pick which detail list to read. It gathers that list's commodity
 * codes plus every code linked to them by a local assemble/split rule, removes duplicates, and
 * stores the result as one comma-separated string of single-quoted codes.
 * StartThreadUpdateCommodityStock then runs UpdateCommodityStock on a new thread, which asks the
 * server for those commodities and writes the returned records into SQLite. Each instance reads
 * only one list, so the other list arguments may be null.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.Entities;
using System.Threading;
using ClassLibrary.Utilities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;
using ClassLibrary.UIShow;
using System.Linq;
using ClassLibrary;

namespace ClientBusinessBLL.Other
{
    public class UpdateCommodityStockThread
    {
        /// <summary>
        /// 库存更新任务类型（构造函数 inputType 的取值）
        /// </summary>
        public enum UpdateCommodityStockAsynTaskType
        {
            /// <summary>
            /// Refund's value 5 selects the constructor branch that reads listSubTransDetail.
            /// </summary>
            Refund = 5
        }

        /// <summary>
        /// Holds the quoted, comma-separated code list sent to the server. It stays empty when
        /// nothing was collected, and then UpdateCommodityStock does nothing.
        /// </summary>
        private string comCodes = "";
        /// <summary>
        /// Working list filled by getCommodityByComCode; it may hold duplicates until the
        /// constructor applies Distinct.
        /// </summary>
        private List<string> listComCode = new List<string>();

        public UpdateCommodityStockThread(int inputType,
            string comCodeList,
            List<SubLogisticsReturnShow> listSubLogisticsReturnShow,
            List<SubLogisticsPurchaseShow> listSubLogisticsPurchaseShow,
            List<SubCommodityBreakShow> listSubCommodityBreakShow,
            List<SubCommoditySplitShow> listSubCommoditySplitShow,
            List<SubTransDetail> listSubTransDetail,
            List<SubCommodityCheck> listSubCommodityCheck,
            List<ObdatroOrderProduct> listObdatroOrderProduct)
        {
            // Case 0 takes comCodeList as given, so the caller must already supply it in the
            // quoted, comma-separated form. Cases 1 to 7 each build the string from one detail
            // list, and any other value leaves comCodes empty.
            switch (inputType)
            {
                case 0:
                    this.comCodes = comCodeList;
                    break;
                case 1:
                    if (listSubLogisticsReturnShow != null && listSubLogisticsReturnShow.Count > 0)
                    {
                        foreach (SubLogisticsReturnShow sub in listSubLogisticsReturnShow)
                        {
                            getCommodityByComCode(sub.comCode);
                        }
                        // Distinct keeps the first occurrence of each code in its original order,
                        // e.g. A, B, A becomes A, B.
                        if (listComCode.Count > 0)
                        {
                            listComCode = listComCode.Distinct().ToList();
                        }

                        // Each code is wrapped in single quotes and followed by a comma: codes A
                        // and B give 'A','B', until the last comma is cut below.
                        foreach (string comCode in listComCode)
                        {
                            comCodes += "'" + comCode + "',";
                        }
                        // Guards the Substring call against an empty string, which happens when
                        // every code in the list was null or empty.
                        if (!string.IsNullOrEmpty(comCodes))
                        {
                            comCodes = comCodes.Substring(0, comCodes.Length - 1);

                        }
                    }
                    break;
                case 2:
                    if (listSubLogisticsPurchaseShow != null && listSubLogisticsPurchaseShow.Count > 0)
                    {
                        foreach (SubLogisticsPurchaseShow sub in listSubLogisticsPurchaseShow)
                        {
                            getCommodityByComCode(sub.comCode);
                        }
                        if (listComCode.Count > 0)
                        {
                            listComCode = listComCode.Distinct().ToList();
                        }

                        foreach (string comCode in listComCode)
                        {
                            comCodes += "'" + comCode + "',";
                        }
                        if (!string.IsNullOrEmpty(comCodes))
                        {
                            comCodes = comCodes.Substring(0, comCodes.Length - 1);

                        }
                    }
                    break;
                case 3:
                    if (listSubCommodityBreakShow != null && listSubCommodityBreakShow.Count > 0)
                    {
                        foreach (SubCommodityBreakShow sub in listSubCommodityBreakShow)
                        {
                            getCommodityByComCode(sub.comCode);
                        }
                        if (listComCode.Count > 0)
                        {
                            listComCode = listComCode.Distinct().ToList();
                        }

                        foreach (string comCode in listComCode)
                        {
                            comCodes += "'" + comCode + "',";
                        }
                        if (!string.IsNullOrEmpty(comCodes))
                        {
                            comCodes = comCodes.Substring(0, comCodes.Length - 1);
                        }
                    }
                    break;
                case 4:
                    if (listSubCommoditySplitShow != null && listSubCommoditySplitShow.Count > 0)
                    {
                        foreach (SubCommoditySplitShow sub in listSubCommoditySplitShow)
                        {
                            // A split line names both a large and a small commodity, so both codes
                            // and their rule partners are collected.
                            getCommodityByComCode(sub.bigComCode);
                            getCommodityByComCode(sub.smallComCode);
                        }
                        if (listComCode.Count > 0)
                        {
                            listComCode = listComCode.Distinct().ToList();
                        }

                        foreach (string comCode in listComCode)
                        {
                            comCodes += "'" + comCode + "',";
                        }
                        if (!string.IsNullOrEmpty(comCodes))
                        {
                            comCodes = comCodes.Substring(0, comCodes.Length - 1);

                        }
                    }
                    break;
                case 5:
                    if (listSubTransDetail != null && listSubTransDetail.Count > 0)
                    {
                        foreach (SubTransDetail sub in listSubTransDetail)
                        {
                            getCommodityByComCode(sub.comCode);
                        }
                        if (listComCode.Count > 0)
                        {
                            listComCode = listComCode.Distinct().ToList();
                        }

                        foreach (string comCode in listComCode)
                        {
                            comCodes += "'" + comCode + "',";
                        }
                        if (!string.IsNullOrEmpty(comCodes))
                        {
                            comCodes = comCodes.Substring(0, comCodes.Length - 1);

                        }
                    }
                    break;
                case 6:
                    if (listSubCommodityCheck != null && listSubCommodityCheck.Count > 0)
                    {
                        foreach (SubCommodityCheck sub in listSubCommodityCheck)
                        {
                            getCommodityByComCode(sub.comCode);
                        }
                        if (listComCode.Count > 0)
                        {
                            listComCode = listComCode.Distinct().ToList();
                        }

                        foreach (string comCode in listComCode)
                        {
                            comCodes += "'" + comCode + "',";
                        }
                        if (!string.IsNullOrEmpty(comCodes))
                        {
                            comCodes = comCodes.Substring(0, comCodes.Length - 1);

                        }
                    }
                    break;
                case 7:
                    if (listObdatroOrderProduct != null && listObdatroOrderProduct.Count > 0)
                    {
                        foreach (ObdatroOrderProduct sub in listObdatroOrderProduct)
                        {
                            // Order products contribute their barcodeLoaf value as the commodity
                            // code.
                            getCommodityByComCode(sub.barcodeLoaf);
                        }
                        if (listComCode.Count > 0)
                        {
                            listComCode = listComCode.Distinct().ToList();
                        }

                        foreach (string comCode in listComCode)
                        {
                            comCodes += "'" + comCode + "',";
                        }
                        if (!string.IsNullOrEmpty(comCodes))
                        {
                            comCodes = comCodes.Substring(0, comCodes.Length - 1);

                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Runs on the worker thread. The request body is built by hand as {"accountId":"...",
        /// "comCodes":"..."}, with the whole quoted list as one string value. On code 200 with a
        /// non-empty result list, the records are written through SQLiteBaseOp.UpdateCommodityInfo.
        /// Other codes, a null result and an empty list change nothing.
        /// </summary>
        private void UpdateCommodityStock()
        {
            try
            {
                if (!string.IsNullOrEmpty(comCodes))
                {
                    string strUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                       + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                                       + HttpConfig.getConfig("Commodity_List_ByComCodes", HttpConfig.Commodity_List_ByComCodes).ToString();
                    string postData = string.Format("\"accountId\":\"{0}\", \"comCodes\":\"{1}\"",
                                                       GlobalVar.Instance.accountid,
                                                       comCodes);
                    // The braces are added after string.Format because literal braces inside a
                    // format string would have to be doubled.
                    postData = "{" + postData + "}";
                    LogHelper.WriteDebug("UpdateCommodityStockThread ", "UpdateCommodityStock request : " + postData);
                    String sRet = HttpService.TokenPost(postData, strUrl, GlobalVar.Instance.GetToken(),
                                                          HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("UpdateCommodityStockThread", "UpdateCommodityStock response : " + sRet);
                    Respones respones = JsonUtil.JsonString2Object<Respones>(sRet);
                    if (respones.code == 200)
                    {
                        if (respones.result != null)
                        {
                            List<Shop_ComInfo> listCommodityInfo = JsonUtil.JsonString2Object<List<Shop_ComInfo>>(respones.result.ToString());
                            if (listCommodityInfo != null && listCommodityInfo.Count > 0)
                            {
                                SQLiteBaseOp sqliteOp = new SQLiteBaseOp();
                                sqliteOp.UpdateCommodityInfo(listCommodityInfo);
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and queued, not rethrown. Catching here matters because an
                // unhandled exception on a thread ends the process.
                LogHelper.WriteError("UpdateCommodityStockThread", "UpdateCommodityStock error : " + ex.Message);
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
            }

        }

        /// <summary>
        /// Adds comCode to the list. For each assemble/split rule whose big or small code equals
        /// it, it also adds both codes of that rule, so a change to one side refreshes the other.
        /// Only one level is followed: partners of partners are not looked up. Single quotes in the
        /// code are doubled before it goes into the SQL filter, and null or empty codes are
        /// skipped.
        /// </summary>
        private void getCommodityByComCode(string comCode)
        {
            if (!string.IsNullOrEmpty(comCode))
            {
                listComCode.Add(comCode);
                List<AssembleSplitRule> listAssembleRule = DataDAL.TableOperation.SQLiteOperation.SQLite_AssembleSplitRule_Op.GetByWhere(string.Format("bigComCode = '{0}' or smallComCode = '{0}'", comCode.Replace("'", "''")));
                if (listAssembleRule != null)
                {
                    for (int i = 0; i < listAssembleRule.Count; i++)
                    {
                        listComCode.Add(listAssembleRule[i].bigComCode);
                        listComCode.Add(listAssembleRule[i].smallComCode);
                    }
                }
            }
        }

        /// <summary>
        /// The thread keeps the default foreground mode, so the process does not exit until the
        /// request and the SQLite update finish. Each call starts a new thread over the same
        /// comCodes.
        /// </summary>
        public void StartThreadUpdateCommodityStock()
        {
            Thread th = new Thread(UpdateCommodityStock);
            th.Start();
        }
        
    }
}
