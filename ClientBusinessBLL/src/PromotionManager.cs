/*
 * Declares promotion-item operations on PromotionManager. In the shown code,
 * CheckPromotionalItemID returns null and SetPromotionalItem returns false. Each wraps its body in
 * a try/catch that writes the current file, method and line plus the exception message to the
 * error log, then returns the same value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;

using ClassLibrary.Httplib;

using DataDAL.TableOperation.SQLiteOperation;
using DataDAL.TableOperation;

namespace ClientBusinessBLL
{
    public class PromotionManager
    {
        public List<Shop_ComInfo> CheckPromotionalItemID(string promotionalitemid, string accountid)
        {
            try
            {
              
                return null;
            }
            catch (Exception e)
            {
                // The caught exception's message is logged with this method's location, and null
                // is returned to the caller.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                return null;
            }
        }

        public bool SetPromotionalItem(string promotionalitemid,
                                                     string productid,
                                                     string accountid,
                                                     string shopid)
        {
            try
            {
           
                return false;
            }
            catch (Exception e)
            {
                // As in CheckPromotionalItemID, the error is logged with this method's location
                // and false is returned.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                return false;
            }
        }
    }
}
