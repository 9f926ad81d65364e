/*
 * Looks up one stored PrtWareValue by its ID through the table operation.
 */
using ClassLibrary.CapTable;
using DataDAL.TableOperation.CapDBOperation;

namespace ClientBusinessBLL.CaptureInfo
{
    public class PrtWareValueManager
    {
        public static PrtWareValue getPrtWareValueById(string id)
        {
            return CapDB_PrtWareValue_Op.GetByID(id);
        }
    }
}
