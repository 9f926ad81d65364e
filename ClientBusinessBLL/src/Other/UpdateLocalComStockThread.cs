/*
 * Adjusts locally stored stock quantities for a set of transfer detail lines on a background
 * thread. For type "down" it subtracts each line's transNumber, and for "up" it adds it. Every
 * changed record is then written back to SQLite in one call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;
using ClassLibrary.Utilities;

namespace ClientBusinessBLL.Other
{
    public class UpdateLocalComStockThread
    {
        private List<SubTransDetail> listSubTransDetail;
        /// <summary>
        /// Only "down" and "up" have an effect; any other value leaves every record unchanged and
        /// nothing is written.
        /// </summary>
        private string type = "down";

        public UpdateLocalComStockThread(List<SubTransDetail> List_SubTransDetail, string itype = "down")
        {
            this.listSubTransDetail = List_SubTransDetail;
            this.type = itype;
        }

        private void UpdateLocalComStock()
        {
            try
            {
                if (listSubTransDetail != null && listSubTransDetail.Count > 0)
                {
                    SQLiteBaseOp sqliteOp = new SQLiteBaseOp();
                    List<Shop_ComInfo> comInfoList = new List<Shop_ComInfo>();
                    for (int i = 0; i < listSubTransDetail.Count; i++)
                    {
                        Shop_ComInfo ComInfo = new Shop_ComInfo();
                        ComInfo.ComCode = listSubTransDetail[i].comCode;
                        // Checks the already-changed records first, so a repeated code keeps
                        // adjusting the same object instead of rereading the stored quantity.
                        // Example for "down": a stored 10 with lines of 3 and 2.5 gives 7, then
                        // 4.5.
                        Shop_ComInfo existing = comInfoList.Find(c => object.Equals(c.ComCode, ComInfo.ComCode));
                        ComInfo = existing ?? sqliteOp.GetCommodityInfoByID(ComInfo);
                        // A record whose ComName is null is skipped without any change.
                        if (ComInfo.ComName != null)
                        {
                            if ("down".Equals(type))
                            {
                                // The quantity is rounded to two decimals after each line, not
                                // only at the end.
                                ComInfo.ComNumber = Math.Round(ComInfo.ComNumber - listSubTransDetail[i].transNumber, 2);
                                // An entry found in the list was changed in place, so each record
                                // is added to the list only once.
                                if (existing == null) comInfoList.Add(ComInfo);

                            }
                            else if ("up".Equals(type))
                            {
                                ComInfo.ComNumber = Math.Round(ComInfo.ComNumber + listSubTransDetail[i].transNumber, 2);
                                if (existing == null) comInfoList.Add(ComInfo);
                            }

                        }
                    }
                    if (comInfoList.Count > 0)
                    {
                        // All changes are written in one call after the loop. If the same code
                        // appears twice, its changes are combined into a single entry.
                        sqliteOp.UpdateCommodityInfo(comInfoList);
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("UpdateLocalComStockThread", "UpdateLocalComStock error : " + ex.Message);
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
            }
        }

        public void StartThreadUpdateLocalComStock()
        {
            Thread th = new Thread(UpdateLocalComStock);
            // As a background thread it does not keep the process alive; if the application exits
            // first, the update may never be written.
            th.IsBackground = true;
            th.Start();
        }
    }
}
