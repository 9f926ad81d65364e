/*
 * Reads and writes the SysLocalParameter table in a local SQLite database, mapping each row's six
 * text columns (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) to SysLocalParameter objects.
 * Reads borrow a connection from the shared SQLiteConnPool, run a data reader, and hand the
 * connection back in finally. Writes build one text batch of statements and pass it to
 * SQLBaseOption.WriteExecuteSql, whose bool result they return. Only the by-ID lookup binds a
 * parameter; updates and deletes embed values as quoted literals passed through EscapeSql. Read
 * failures are logged through LogHelper with the file, method and line of the catching frame and
 * turned into null or an empty object, while invalid write input is logged and returns false.
 * AddBaseLocalPar seeds the default rows for a newly created or imported database.
 */
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using DataDAL.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// Holds no fields, so instances are interchangeable. Each read takes its own pooled connection
    /// for the length of one call, and each write is a single call to
    /// SQLBaseOption.WriteExecuteSql.
    /// </summary>
    public class SQLite_SysLocalParameter_Op
    {
        /// <summary>
        /// 取得一个或多个单行表
        /// </summary>
        /// <param name="condition">查询条件,无条件时传入空字符串</param>
        /// <returns>查询出来返回多行，没有数据返回null</returns>
        public List<SysLocalParameter> GetSysLocalParameter(string condition)
        {
            // Rows are collected here, and the list is emptied if anything throws. The final Count
            // test therefore turns both "no rows" and "error" into a null return, so callers must
            // check for null rather than an empty list.
            List<SysLocalParameter> result = new List<SysLocalParameter>();
            // The condition text goes to SQLHelper.SimpleSelectSQL as it stands, with no
            // parameters, so it must already be valid SQL for the SysLocalParameter table.
            string cmdTxt = SQLHelper.SimpleSelectSQL("SysLocalParameter", condition);

            // Declared outside the try so that finally can dispose whatever was created before a
            // failure.
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader DataReader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(cmdTxt, conn);
                // Each Read advances one row, so an empty result skips the loop and leads to the
                // null return below.
                DataReader = cmd.ExecuteReader();
                while (DataReader.Read())
                {
                    SysLocalParameter resultrow = new SysLocalParameter();
                    // Every column is read by name and turned into text. A NULL column yields
                    // DBNull, whose ToString gives an empty string, so this mapping leaves no
                    // field null.
                    resultrow.ParID = DataReader["ParID"].ToString();
                    resultrow.ParName = DataReader["ParName"].ToString();
                    resultrow.ParValue = DataReader["ParValue"].ToString();
                    resultrow.ParDesc = DataReader["ParDesc"].ToString();
                    resultrow.IsUse = DataReader["IsUse"].ToString();
                    resultrow.SelIndex = DataReader["SelIndex"].ToString();
                    result.Add(resultrow);
                }
                DataReader.Close();
            }
            catch (Exception e)
            {
                // StackFrame(true) captures this method's own frame with source information, so
                // the log names the file, method and line of this catch. The file and line come
                // back empty or zero when debug symbols are not deployed.
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                // Drops any rows read before the failure, so a partial result is never returned.
                result.Clear();
            }
            finally
            {
                if (DataReader != null) DataReader.Dispose();
                if (cmd != null) cmd.Dispose();
                // Runs on success and failure alike and returns the connection to the shared pool.
                // conn is still null here if GetConnection itself threw.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            if (result.Count > 0)
            {
                return result;
            }

            // Reached for an empty table, a condition that matches nothing, or any failure above.
            return null;
        }

        /// <summary>
        /// 取得单个Table by ID
        /// </summary>
        /// <param name="input_syslocalparameter">输入参数，包含所有关键字段</param>
        /// <returns>查询出来返回的实例</returns>
        public SysLocalParameter GetSysLocalParameterByID(SysLocalParameter input_syslocalparameter)
        {
            // Returns a fresh SysLocalParameter in every case. Invalid input yields one with no
            // ParID, and a missing row yields one with only ParID set and the other fields at
            // their defaults. A query error yields an empty one; otherwise the fields are filled
            // from the matching row.
            SysLocalParameter result = new SysLocalParameter();
            if (input_syslocalparameter == null || string.IsNullOrEmpty(input_syslocalparameter.ParID))
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return result;
            }
            // ParID is copied first so the result carries the key even when no row matches.
            result.ParID = input_syslocalparameter.ParID;
            string cmdTxt = "";
            // Table and column names come from the result object's own metadata, with Field1 as
            // the key column. Only the value is bound, through @ParID, so the ID text needs no
            // escaping here.
            cmdTxt = "SELECT * FROM " + result.TableInfo.TableName + " WHERE " + result.Field1.Name + " = @ParID ;";

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader DataReader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(cmdTxt, conn);
                // Binds the caller's ID string to the @ParID placeholder used in cmdTxt.
                cmd.Parameters.AddWithValue("@ParID", result.ParID);
                DataReader = cmd.ExecuteReader();
                // If several rows share the ParID, each pass overwrites the fields, so the last
                // row read wins.
                while (DataReader.Read())
                {

                    result.ParName = DataReader["ParName"].ToString();
                    result.ParValue = DataReader["ParValue"].ToString();
                    result.ParDesc = DataReader["ParDesc"].ToString();
                    result.IsUse = DataReader["IsUse"].ToString();
                    result.SelIndex = DataReader["SelIndex"].ToString();
                }
                DataReader.Close();
            }
            catch (Exception e)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                // Replaces the partly filled object, so a failed read also loses the ParID copied
                // in earlier.
                result = new SysLocalParameter();
            }
            finally
            {
                if (DataReader != null) DataReader.Dispose();
                if (cmd != null) cmd.Dispose();
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return result;
        }

        /// <summary>
        /// 插入数据表，传入一个列表
        /// </summary>
        /// <param name="List_SysLocalParameter">数据表列表</param>
        /// <returns>插入成功true,不成功false</returns>
        public bool AddSysLocalParameter(List<SysLocalParameter> List_SysLocalParameter)
        {
            // Joins one INSERT per list item into a single batch, taking column names from
            // SQLHelper.FieldsString and values from item.GetAllValues. A null or empty list is
            // logged and returns false without touching the database.
            if (List_SysLocalParameter == null || List_SysLocalParameter.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string cmdTxt = "";
            foreach (SysLocalParameter item in List_SysLocalParameter)
            {
                cmdTxt = cmdTxt + "INSERT INTO " + item.TableInfo.TableName + " ( " + SQLHelper.FieldsString(item.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + item.GetAllValues() + " ) ;" + "\r\n";
            }
            // Each statement ends with ";\r\n", and cutting the last two characters removes only
            // the final line break. The guard above ensures at least one statement, so the string
            // is long enough; for one item the batch ends in ") ;".
            cmdTxt = cmdTxt.Substring(0, cmdTxt.Length - 2);
            return SQLBaseOption.WriteExecuteSql(cmdTxt);
        }


        /// <summary>
        /// 新建、导入本地数据库，增加基础数据
        /// </summary>
        /// <returns>执行成功true,不成功false</returns>
        public bool AddBaseLocalPar()
        {
            // Seeds the default parameter set in one batch of literal INSERTs. Every row sets
            // IsUse to '1', and ParDesc either explains the value or lists the numbered choices.
            // For most choice rows, SelIndex repeats ParValue. The statements carry no conflict
            // clause, so what happens to ParIDs already in the table is left to the table's own
            // constraints.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Statements are appended back to back, separated only by each one's trailing
            // semicolon.
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('0', '界面风格', '0', '0,默认风格;1,黑底白字;2,蓝底白字', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('1', '默认支付方式', '0', '0,现金支付;1,微信支付;2,支付宝支付;3,其它支付', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('3', '现金收款模式', '1', '0,普通模式;1,简洁模式', '1', '1');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('4', '自动打开钱箱', '1', '0,交易成功后自动打开;1,不打开', '1', '1');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('5', '收银界面成本', '0', '0,显示;1,不显示', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('6', '自定义内容1', '', '小票打印的自定义内容1', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('7', '自定义内容2', '', '小票打印的自定义内容2', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('8', '自定义内容3', '', '小票打印的自定义内容3', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('9', '打印机设置', '1', '小票打印的打印机设置,0,显示;1,不显示', '1', '1');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('10', '打印页面设置', '1', '小票打印的打印页面设置,0,显示;1,不显示', '1', '1');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('11', '打印预览', '1', '小票打印的打印预览,0,显示;1,不显示', '1', '1');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('12', '是否打印小票', '1', '是否打印小票,0,打印;1,不打印', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('13', '指定打印机', '', '使用指定打印机进行打印，如果未设置，使用默认打印机', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('14', '界面模式', '0', '0, 收银主界面, 1, 收款盒子', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('15', '交易金额截取', '1', '0, 不截取, 1, 屏幕截取, 2,串口截取', '1', '1');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('16', '屏幕截取时间间隔', '500', '单位为毫秒', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('17', '扫入授权码的return', '0', '0, 直接发起交易, 1, 不直接发起交易', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('18', '交易结束后截取开关', '0', '0, 关闭授权码截取开关, 1, 维持原状', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('19', '交易管理是否显示成本和利润', '0', '0, 显示, 1, 不显示', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('20', '钱箱现金', '0', '钱箱现金,单位为分', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('21', '微信支付后是否展示推荐窗体', '0', '0, 显示, 1, 不显示', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('22', '登录后做全数据同步还是部分数据同步', '0', '0, 全数据, 1, 部分数据', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('23', '是否打印重定向', '0', '0, 不重定向, 1, 重定向', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('24', '打印重定向类型', '0', '0, Windows驱动打印, 1, 并口LPT1, 2, 并口LPT2, 3, 串口COM1, 4, 串口COM2', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('25', '用户登录时是否保存用户名', '0', '0, 不保存, 1, 保存', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('26', '用户登录时是否保存密码', '0', '0, 不保存, 1, 保存', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('27', '小票打印格式信息表PrtFomtType', '98120603587837959', '选中的小票打印格式信息记录PrtFomtType,为空则没有选中', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('28', '插件悬浮窗是否展示', '0', '0,展示,1,隐藏', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('29', '插件悬浮窗x坐标', '-100', '小于0时为未设定', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('30', '插件悬浮窗y坐标', '-100', '小于0时为未设定', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('31', '插件尺寸width', '252', '插件尺寸width', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('32', '插件尺寸height', '96', '插件尺寸height', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('33', '每几次登录就自动全同步', '1', '每7次登录就同步一次商品信息', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('34', '登录次数计数', '0', '每登录一次次数加1,加至33的规定值归0', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('35', '自动扫码弹窗开关', '0', '0,打开,1,关闭', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('36', '首次客户端登录时间', '', '首次客户端登录成功的时间', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('37', '顾客显示屏开关', '1', '串口顾客显示屏开关,0,开启,1,关闭', '1', '1');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('38', '双面屏副屏显示开关', '0', '双面屏副屏显示开关,0,开启,1,关闭', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('39', '清零时间', '', '本地存储的清零时间,格式20201201000000,未清零时为空', '1', '');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('40', '交易语音播报', '0', '交易成功是否语音播报,0,开启,1,关闭', '1', '0');");
            sb.Append("INSERT INTO SysLocalParameter (ParID, ParName, ParValue, ParDesc, IsUse, SelIndex) VALUES ('41', '打印小票份数', '1', '交易成功后打印小票的份数', '1', '');");
            // The whole batch is reported as one bool; no per-row outcome comes back.
            return SQLBaseOption.WriteExecuteSql(sb.ToString());
        }

        /// <summary>
        /// 更新数据表，传入一个列表
        /// </summary>
        /// <param name="List_SysLocalParameter">数据表列表</param>
        /// <returns>更新成功true,不成功false</returns>
        public bool UpdateSysLocalParameter(List<SysLocalParameter> List_SysLocalParameter)
        {
            // Rewrites every non-key column of each item, matched on ParID. A field left null on
            // the item is written as an empty string rather than kept, because EscapeSql passes
            // null through and string concatenation treats null as empty.
            if (List_SysLocalParameter == null || List_SysLocalParameter.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string cmdTxt = "";

            foreach (SysLocalParameter item in List_SysLocalParameter)
            {
                cmdTxt = cmdTxt + "UPDATE " + item.TableInfo.TableName + " SET ";
                // Field2 to Field6 are paired in order with ParName, ParValue, ParDesc, IsUse and
                // SelIndex. Reordering either side would write values into the wrong columns.
                cmdTxt = cmdTxt + item.Field2.Name + " = '" + EscapeSql(item.ParName) + "'," ;
                cmdTxt = cmdTxt + item.Field3.Name + " = '" + EscapeSql(item.ParValue) + "'," ;
                cmdTxt = cmdTxt + item.Field4.Name + " = '" + EscapeSql(item.ParDesc) + "'," ;
                cmdTxt = cmdTxt + item.Field5.Name + " = '" + EscapeSql(item.IsUse) + "'," ;
                cmdTxt = cmdTxt + item.Field6.Name + " = '" + EscapeSql(item.SelIndex) + "'";
                // An item whose ParID matches no row updates nothing, and SQLite does not treat
                // such an UPDATE as an error.
                cmdTxt = cmdTxt + " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.ParID) + "' ;" + "\r\n";
           }
           // Same trim as in AddSysLocalParameter: drops the final "\r\n" of the last statement.
           cmdTxt = cmdTxt.Substring(0, cmdTxt.Length - 2);
           return SQLBaseOption.WriteExecuteSql(cmdTxt);
        }

        /// <summary>
        /// 删除数据表，传入一个列表
        /// </summary>
        /// <param name="List_SysLocalParameter">数据表列表</param>
        /// <returns>删除成功true,不成功false</returns>
        public bool DeleteSysLocalParameter(List<SysLocalParameter> List_SysLocalParameter)
        {
            // Deletes by ParID only and ignores every other field on each item, so items need only
            // their key set.
            if (List_SysLocalParameter == null || List_SysLocalParameter.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string cmdTxt = "";
            foreach (SysLocalParameter item in List_SysLocalParameter)
            {
                // ParID is quoted and escaped, so an ID such as a'b becomes 'a''b' in the
                // statement.
                cmdTxt = cmdTxt + "DELETE FROM " + item.TableInfo.TableName + " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.ParID) + "' ;" + "\r\n";
            }
            cmdTxt = cmdTxt.Substring(0, cmdTxt.Length - 2);
            return SQLBaseOption.WriteExecuteSql(cmdTxt);
        }

        /// <summary>
        /// 根据条件删除表
        /// </summary>
        /// <param name="condition">写好的where条件</param>
        /// <returns>删除成功true,不成功false</returns>
        public bool DeleteSysLocalParameter(string condition)
        {
            // Refuses a null or empty condition, so this overload never reaches
            // SQLHelper.SimpleDeleteSQL without WHERE text. Any non-empty string is passed on
            // exactly as written.
            if (string.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("SysLocalParameter", condition));
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
            // becomes O''Neil. Null stays null, and concatenation then writes it as an empty
            // literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
     }
}
