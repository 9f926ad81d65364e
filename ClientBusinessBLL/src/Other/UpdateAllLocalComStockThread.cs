/*
 * Runs a sync of local commodity and type data for the current account, shop and user on a new
 * thread, so Start returns at once.
 */
using System;
using ClassLibrary.Entities;
using ClientBusinessBLL.Utilities;
using ClassLibrary.Utilities;
using System.Threading;
using ClassLibrary.Httplib;
using DataDAL.TableOperation.ClientUpDBOperation;
using ClassLibrary.TableStructure;
using DataDAL;

namespace ClientBusinessBLL.Other
{
    public class UpdateAllLocalComStockThread
    {
        public void UpdateAllLocalComStock()
        {
            // Exceptions are caught here because an unhandled exception on a separate thread would
            // end the whole process.
            try
            {
                //通知本地同步数据
                LocalDataSyncUtilities.SyncComInfoTypeInfo(GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, "1");
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("UpdateCommodityStockThread", "UpdateCommodityStock error : " + ex.Message);
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
            }
        }

        public void Start()
        {
            // A new Thread is a foreground thread by default, so the process stays alive until the
            // sync finishes.
            Thread newThread = new Thread(UpdateAllLocalComStock);
            newThread.Start();
        }
    }
}
