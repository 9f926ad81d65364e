/*
 * Saves transactions and their line items through SQLiteBaseOp and answers list, count and sum
 * queries over the local TransDetail table. The query methods build a parameterised WHERE clause,
 * mostly through Where. Its numbered @pN placeholders match the positions in an argument list,
 * which Query binds one by one. List queries first select only the matching codes and then load
 * each full record by code. Row order therefore comes from the SQL, while the record contents come
 * from the table operations. Query borrows a pooled connection and returns it in a finally block.
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;
using DataDAL.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 本地交易（TransDetail 主表、SubTransDetail 明细表）的保存与查询。
    /// 时间参数为 clientCreateTime 的 yyyyMMddHHmmss 文本（含首尾），transpaymeth 按支付渠道标志 payChannel 过滤，
    /// 交易流水关键字按 clientTransCode 模糊匹配；列表按交易时间倒序。
    /// </summary>
    public class TransactionManager
    {
        /// <summary>
        /// Used only by the add, update and by-id methods; every other query goes through the
        /// static helpers below.
        /// </summary>
        private SQLiteBaseOp sqliteOp = new SQLiteBaseOp();

        #region 添加/修改
        public bool AddTransDetail(TransDetail transdetail)
        {
            // A single transaction is wrapped in a one-item list for the batch insert.
            return sqliteOp.AddTransDetail(new List<TransDetail>() { transdetail });
        }

        public bool UpdateTransDetail(TransDetail transdetail)
        {
            return sqliteOp.UpdateTransDetail(transdetail);
        }

        public bool AddSubTransDetail(List<SubTransDetail> List_SubTransDetail)
        {
            return sqliteOp.AddSubTransDetail(List_SubTransDetail);
        }
        #endregion

        #region 交易查询
        public TransDetail GetTransDetailByID(string transcode, string accountid)
        {
            // The lookup is by code alone, so the account check returns null for a code that
            // belongs to another account.
            TransDetail transdetail = sqliteOp.GetTransDetailByID(transcode);
            return transdetail != null && transdetail.accountId == accountid ? transdetail : null;
        }

        public TransDetail GetLstTimTransDetail(string accountid)
        {
            // rowid desc picks the most recently inserted row when several share the newest
            // clientCreateTime; the result is null when the account has none.
            List<TransDetail> list = GetTransDetailWhere("accountId = @p0 order by clientCreateTime desc, rowid desc limit 1", accountid);
            return list.Count > 0 ? list[0] : null;
        }

        public List<TransDetail> GetTransDetailByCombinationCode(string accountId, string transState, string combinationCode)
        {
            // Ascending time order, unlike the other lists; transState and combinationCode are
            // matched exactly.
            return GetTransDetailWhere("accountId = @p0 and transState = @p1 and combinationCode = @p2 order by clientCreateTime", accountId, transState, combinationCode);
        }

        public List<TransDetail> GetTransDetail(string accountid, string begintime, string endtime)
        {
            // The empty keyword and channel make Where leave out those two filters.
            return GetTransDetailByIDKey(accountid, "", "", begintime, endtime);
        }

        public List<TransDetail> GetTransDetail(string accountid, string transpaymeth, string begintime, string endtime)
        {
            return GetTransDetailByIDKey(accountid, "", transpaymeth, begintime, endtime);
        }

        public List<TransDetail> GetTransDetail(string accountid, string begintime, string endtime, string shopid, string cashclientid)
        {
            // Builds its own clause, filtering on clientId with the cash client id, so no keyword
            // or channel filter applies.
            return GetTransDetailWhere("accountId = @p0 and clientCreateTime between @p1 and @p2 and clientId = @p3 order by clientCreateTime desc", accountid, begintime, endtime, cashclientid);
        }

        public List<TransDetail> GetTransDetailByIDKey(string accountid, string transcodekeyword, string begintime, string endtime)
        {
            return GetTransDetailByIDKey(accountid, transcodekeyword, "", begintime, endtime);
        }

        public List<TransDetail> GetTransDetailByIDKey(string accountid, string transcodekeyword, string transpaymeth, string begintime, string endtime)
        {
            List<object> args = new List<object>();
            // args starts empty, so @p0 in the returned clause is the account id.
            string where = Where(args, accountid, transcodekeyword, transpaymeth, begintime, endtime);
            return GetTransDetailWhere(where + " order by clientCreateTime desc", args.ToArray());
        }
        #endregion

        #region 交易统计
        public int GetTransDetailCount(string countfield, string accountid, string begintime, string endtime)
        {
            return GetTransDetailCountByIDKey(countfield, accountid, "", "", begintime, endtime);
        }

        public int GetTransDetailCount(string countfield, string accountid, string transpaymeth, string begintime, string endtime)
        {
            return GetTransDetailCountByIDKey(countfield, accountid, "", transpaymeth, begintime, endtime);
        }

        public int GetTransDetailCountByIDKey(string countfield, string accountid, string transcodekeyword, string begintime, string endtime)
        {
            return GetTransDetailCountByIDKey(countfield, accountid, transcodekeyword, "", begintime, endtime);
        }

        public int GetTransDetailCountByIDKey(string countfield, string accountid, string transcodekeyword, string transpaymeth, string begintime, string endtime)
        {
            List<object> args = new List<object>();
            string where = Where(args, accountid, transcodekeyword, transpaymeth, begintime, endtime);
            // countfield is spliced into the SQL as text rather than bound, so it must be a column
            // name or expression; count(column) skips rows where that column is NULL, and the
            // aggregate always yields one row, so [0][0] exists.
            return Convert.ToInt32(Query("select count(" + countfield + ") from TransDetail where " + where, args.ToArray())[0][0]);
        }

        /// <summary>
        /// 返回成功且未退款的交易笔数，sum1 为交易总额，sum2 为手续费合计
        /// </summary>
        public double GetTransDetailCntSumTalSumFee(string accountid, string begintime, string endtime, string transcodekey, string transpaymeth, out double sum1, out double sum2)
        {
            List<object> args = new List<object>();
            // These fixed literals need no placeholder, so appending them leaves the @pN numbering
            // untouched.
            string where = Where(args, accountid, transcodekey, transpaymeth, begintime, endtime) + " and transState = '0' and isRefund = '00'";
            // With no group by, the aggregate returns one row even when nothing matches; ifnull
            // turns the empty sums from NULL into 0, so the conversions below always get numbers.
            object[] row = Query("select count(clientTransCode), ifnull(sum(transTotal), 0), ifnull(sum(fee), 0) from TransDetail where " + where, args.ToArray())[0];
            sum1 = Convert.ToDouble(row[1]);
            sum2 = Convert.ToDouble(row[2]);
            // The count is returned as a double, alongside the two sums in the out parameters.
            return Convert.ToDouble(row[0]);
        }
        #endregion

        #region 交易管理界面的分页查询
        /// <summary>
        /// 交易笔数、交易总额、总成本、手续费（与 GetTransDetailForPag 条件相同）。
        /// mode：0 不过滤，1 按支付渠道，2 按交易流水，3 两者；restrictToBacco 只计含烟草商品（有烟草短码）的交易；
        /// onlySucceed 只计成功（transState 为 "0"）且未退款（isRefund 为 "00"）的交易；kind 为 "noCash" 时不计现金交易
        /// </summary>
        public static List<string> GetSumForTransTotalTransCostTotalFee(int mode, bool restrictToBacco, bool onlySucceed, string kind, string accountId, string transCode, string payChanelFlag, string begintime, string endtime)
        {
            List<object> args = new List<object>();
            string where = PageWhere(args, mode, restrictToBacco, accountId, transCode, payChanelFlag, begintime, endtime);
            if (onlySucceed)
                where += " and transState = '0' and isRefund = '00'";
            if (kind == "noCash")
            {
                where += " and payChannel != @p" + args.Count;
                // A null flag becomes an empty string; rows whose payChannel is NULL drop out
                // either way, because != against NULL is not true in SQL.
                args.Add(GlobalVar.Instance.getPayChannelByCode("amount").payChanelFlag ?? "");
            }
            object[] row = Query("select count(clientTransCode), ifnull(sum(transTotal), 0), ifnull(sum(transCostTotal), 0), ifnull(sum(fee), 0) from TransDetail where " + where, args.ToArray())[0];
            // Values come back as text in the order count, transaction total, cost total, fee.
            return new List<string>() { row[0].ToString(), row[1].ToString(), row[2].ToString(), row[3].ToString() };
        }

        /// <summary>
        /// 一页交易：从第 firstrecord 条起取 recordnumber 条
        /// </summary>
        public static List<TransDetail> GetTransDetailForPag(int mode, bool restrictToBacco, string accountId, string transCode, string payChanelFlag, string begintime, string endtime, int firstrecord, int recordnumber)
        {
            List<object> args = new List<object>();
            string where = PageWhere(args, mode, restrictToBacco, accountId, transCode, payChanelFlag, begintime, endtime);
            args.Add(firstrecord);
            args.Add(recordnumber);
            // SQLite reads limit a, b as offset a and then count b; with only the three base
            // arguments these are @p3 and @p4, so firstrecord 20 and recordnumber 10 return rows
            // 21 to 30 of the newest-first order.
            return GetTransDetailWhere(where + string.Format(" order by clientCreateTime desc limit @p{0}, @p{1}", args.Count - 2, args.Count - 1), args.ToArray());
        }

        private static string PageWhere(List<object> args, int mode, bool restrictToBacco, string accountId, string transCode, string payChanelFlag, string begintime, string endtime)
        {
            // mode is read arithmetically: 2 or more keeps the transaction code filter and an odd
            // value keeps the channel filter, so 0 gives none, 1 channel, 2 code and 3 both.
            string where = Where(args, accountId, mode >= 2 ? transCode : "", mode % 2 == 1 ? payChanelFlag : "", begintime, endtime);
            if (restrictToBacco)
                where += " and exists (select 1 from SubTransDetail s join Shop_ComInfo c on c.ComCode = s.comCode where s.accountId = TransDetail.accountId and s.clientTransCode = TransDetail.clientTransCode and ifnull(c.shortCode, '') != '')";
            return where;
        }
        #endregion

        #region 交易明细
        public List<SubTransDetail> GetSubTransDetail(string accountid, string transcode)
        {
            return GetSubTransDetailWhere("accountId = @p0 and clientTransCode = @p1", accountid, transcode);
        }

        public List<SubTransDetail> GetSubTransDetailByCombinationCode(string accountId, string combinationCode)
        {
            return GetSubTransDetailWhere("accountId = @p0 and combinationCode = @p1", accountId, combinationCode);
        }
        #endregion

        /// <summary>
        /// 账户、时间段条件，关键字和支付渠道为空时不加
        /// </summary>
        private static string Where(List<object> args, string accountid, string transcodekeyword, string paychannel, string begintime, string endtime)
        {
            // The first three arguments always fill @p0 to @p2, and each optional filter takes
            // args.Count as its index before adding its value, e.g. keyword "A1" with channel "2"
            // gives @p3 = "%A1%" and @p4 = "2".
            args.AddRange(new object[] { accountid, begintime, endtime });
            // Times are compared as text, and fixed-width yyyyMMddHHmmss strings sort the same as
            // the moments they hold, so the range is correct only when both bounds use that exact
            // format.
            string where = "accountId = @p0 and clientCreateTime between @p1 and @p2";
            if (!string.IsNullOrEmpty(transcodekeyword))
            {
                where += " and clientTransCode like @p" + args.Count;
                // Wrapping in % gives a contains match; a % or _ typed in the keyword also acts as
                // a LIKE wildcard.
                args.Add("%" + transcodekeyword + "%");
            }
            if (!string.IsNullOrEmpty(paychannel))
            {
                where += " and payChannel = @p" + args.Count;
                args.Add(paychannel);
            }
            return where;
        }

        private static List<TransDetail> GetTransDetailWhere(string where, params object[] args)
        {
            List<TransDetail> list = new List<TransDetail>();
            SQLite_TransDetail_Op op = new SQLite_TransDetail_Op();
            // Only codes are selected here; each full record is then loaded by its code in a
            // separate lookup, keeping the SQL order.
            foreach (object[] row in Query("select clientTransCode from TransDetail where " + where, args))
            {
                list.Add(op.GetTransDetailByID(row[0].ToString()));
            }
            return list;
        }

        private static List<SubTransDetail> GetSubTransDetailWhere(string where, params object[] args)
        {
            List<SubTransDetail> list = new List<SubTransDetail>();
            SQLite_SubTransDetail_Op op = new SQLite_SubTransDetail_Op();
            // Ordering by transaction code first keeps each transaction's lines together when a
            // combination code spans several transactions.
            foreach (object[] row in Query("select subTransCode, accountId, clientTransCode from SubTransDetail where " + where + " order by clientTransCode, subTransCode", args))
            {
                // The three selected columns form the key the line-item lookup needs, with
                // subTransCode converted to int for it.
                list.Add(op.GetSubTransDetailByID(Convert.ToInt32(row[0]), row[1].ToString(), row[2].ToString()));
            }
            return list;
        }

        /// <summary>
        /// 执行带参数（@p0、@p1 …）的查询，返回各行的列值
        /// </summary>
        private static List<object[]> Query(string sql, object[] args)
        {
            List<object[]> rows = new List<object[]>();
            // The connection comes from the shared pool, not a new connection, so it must be
            // handed back below.
            SQLiteConnection conn = SQLiteConnPool.Instance.GetConnection();
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    // Parameter names are built from positions, so args[i] binds to @p{i} and the
                    // placeholders in sql must use the same numbering.
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // All rows are copied into arrays before the reader, command and
                        // connection are released, so callers never hold a live reader.
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    }
                }
            }
            finally
            {
                // Released in finally, so a failed query still returns the connection to the pool
                // while the exception propagates to the caller.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return rows;
        }
    }
}
