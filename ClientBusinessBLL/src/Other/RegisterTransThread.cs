/*
 * Sends one transaction detail record to ClientBLLBaseOp.UpdateTransDetail on a newly created
 * thread, so the caller does not wait for the update. The constructor stores the record, and
 * StartThreadRegisterTransDetail later launches the thread that runs RegisterTransDetail.
 */
using System.Threading;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using DataDAL;
using ClassLibrary.Utilities;
using ClientBusinessBLL.Utilities;


namespace ClientBusinessBLL.Other
{
    public class RegisterTransThread
    {
        private string accountId;
        private string shopId;
        private string clientId;
        private string userLoginName;
        private ClassLibrary.TableStructure.TransDetail transDetail;
        public RegisterTransThread(ClassLibrary.TableStructure.TransDetail transdetail, string accountid, string shopid, string clientid, string userloginname)
        {
            this.transDetail = transdetail;
            this.accountId = accountid;
            this.shopId = shopid;
            this.clientId = clientid;
            this.userLoginName = userloginname;
        }

        private void RegisterTransDetail()
        {
             ClientBLLBaseOp baseOp = new ClientBLLBaseOp();

             baseOp.UpdateTransDetail(transDetail);
        }

        public void StartThreadRegisterTransDetail()
        {
            // Every call starts another thread for the same stored record. Nothing is returned or
            // awaited, so the caller cannot tell when or whether the update finished.
            Thread newThread=new Thread(RegisterTransDetail);
            newThread.Start();
        }
    }
}
