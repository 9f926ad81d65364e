/*
 * Static entry points for the network error code capture table. Each method builds one of three
 * things and passes it to a fresh CapDB_ComCodeCap_Op: a ComCodeCap list, an ID-only record or a
 * WHERE-clause string. The operation's result is returned unchanged. Single-record add and update
 * wrap the record in a one-element list and reuse the list overloads. The query methods run every
 * caller value through EscapeSqlValue before formatting it into the clause.
 */
using ClassLibrary.CapTable;
using DataDAL.TableOperation.CapDBOperation;
using System;
using System.Collections.Generic;

namespace ClientBusinessBLL.CaptureInfo
{
    /// <summary>
    /// 网络错误码表
    /// </summary>
    public class CapComCodeManager
    {
        #region 添加网络错误码记录
        /// <summary>
        /// 添加网络错误码记录
        /// </summary>
        /// <returns></returns>
        public static bool AddComCodeCap(ComCodeCap comcodecap)
        {
            // Wraps the single record so it goes through the same batch path as a list insert.
            List<ComCodeCap> List_ComCodeCap = new List<ComCodeCap>() { comcodecap };
            return AddComCodeCap(List_ComCodeCap);
        }

        /// <summary>
        /// A new CapDB_ComCodeCap_Op is created per call, so no state is kept between calls.
        /// </summary>
        public static bool AddComCodeCap(List<ComCodeCap> List_ComCodeCap)
        {
            CapDB_ComCodeCap_Op op = new CapDB_ComCodeCap_Op();

            return op.Add(List_ComCodeCap);
        }
        #endregion

        #region 更新网络错误码记录
        /// <summary>
        /// 更新网络错误码记录
        /// </summary>
        /// <param name="comcodecap"></param>
        /// <returns></returns>
        public static bool UpdateComCodeCap(ComCodeCap comcodecap)
        {
            // Wraps the single record so the update uses the same batch path as the list overload.
            List<ComCodeCap> List_ComCodeCap = new List<ComCodeCap>() { comcodecap };
            return UpdateComCodeCap(List_ComCodeCap);
        }

        public static bool UpdateComCodeCap(List<ComCodeCap> List_ComCodeCap)
        {
            CapDB_ComCodeCap_Op op = new CapDB_ComCodeCap_Op();

            return op.Update(List_ComCodeCap);
        }
        #endregion

        #region 通过记录ID获取网络错误码记录
        /// <summary>
        /// 通过记录ID获取网络错误码记录
        /// </summary>
        /// <param name="comcodecap_id">记录ID</param>
        /// <returns></returns>
        public static ComCodeCap GetComCodeCapByID(string comcodecap_id)
        {
            // Only ID is set, so GetByID receives an otherwise empty record as its lookup key.
            ComCodeCap comcodecap = new ComCodeCap() { ID = comcodecap_id };

            return GetComCodeCapByID(comcodecap);
        }

        public static ComCodeCap GetComCodeCapByID(ComCodeCap comcodecap)
        {
            CapDB_ComCodeCap_Op op = new CapDB_ComCodeCap_Op();

            return op.GetByID(comcodecap);
        }
        #endregion

        #region 获取网络错误码记录
        /// <summary>
        /// 获取网络错误码记录
        /// </summary>
        /// <param name="createtime">创建时间</param>
        /// <returns></returns>
        public static List<ComCodeCap> GetComCodeCapByCreateTime(string createtime)
        {
            // Matches rows whose TransCode is the empty string and whose CreateTime is strictly
            // earlier than the given value, which goes in as a quoted literal.
            String sqlwhere = String.Format("TransCode = '' and CreateTime < '{0}'", EscapeSqlValue(createtime));
            CapDB_ComCodeCap_Op op = new CapDB_ComCodeCap_Op();

            return op.GetByWhere(sqlwhere);
        }

        public static List<ComCodeCap> GetComCodeCapByTransCode(string transcode)
        {
            String sqlwhere = String.Format("TransCode = '{0}'", EscapeSqlValue(transcode));
            CapDB_ComCodeCap_Op op = new CapDB_ComCodeCap_Op();

            return op.GetByWhere(sqlwhere);
        }

        public static List<ComCodeCap> GetComCodeCapByGreaterThanCreateTime(string begintime,string endtime)
        {
            // Half-open window: a row at exactly begintime is included, and one at exactly endtime
            // is not.
            String sqlwhere = String.Format("CreateTime >= '{0}' and CreateTime < '{1}'", EscapeSqlValue(begintime), EscapeSqlValue(endtime));
            CapDB_ComCodeCap_Op op = new CapDB_ComCodeCap_Op();

            return op.GetByWhere(sqlwhere);
        }

        public static List<ComCodeCap> GetAllComCodeCap()
        {
            // The always-true condition lets GetByWhere return every row.
            String sqlwhere = String.Format("1 = 1");
            CapDB_ComCodeCap_Op op = new CapDB_ComCodeCap_Op();

            return op.GetByWhere(sqlwhere);
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal, e.g. it's
        /// becomes it''s. Null comes back as null, which String.Format writes as empty, giving ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
