/*
 * Passes hot key table reads and updates through to SQLiteBaseOp. A new instance is created for
 * every call, and the class holds no state of its own.
 */
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;
using System;
using System.Collections.Generic;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 类名：HotKeyTableManager
    /// 功能描述：热键对照表管理业务逻辑类
    /// </summary>
    public class HotKeyTableManager
    {

        /// <summary>
        /// 更新单条HotKeyTable记录
        /// </summary>
        public bool UpdateHotKeyTable(HotKeyTable hotkeytable)
        {
            var op = new SQLiteBaseOp();
            List<HotKeyTable> tablist = new List<HotKeyTable>();
            // A single record is wrapped in a one-item list so that it goes through the same list
            // update as the overload below.
            tablist.Add(hotkeytable);
            return op.UpdateHotKeyTable(tablist);
        }

        /// <summary>
        /// 更新HotKeyTable列表
        /// </summary>
        public bool UpdateHotKeyTable(List<HotKeyTable> List_HotKeyTable)
        {

            var op = new SQLiteBaseOp();

            return op.UpdateHotKeyTable(List_HotKeyTable);
        }
        /// <summary>
        /// 获取所有热键记录
        /// </summary>
        /// <returns></returns>
        public List<HotKeyTable> GetAllHotKeyTable()
        {
            var op = new SQLiteBaseOp();
            List<HotKeyTable> hotkeylist = new List<HotKeyTable>();
            // The result is returned as obtained, so a null from the data layer reaches the caller
            // as null rather than as an empty list.
            hotkeylist = op.GetAllHotKeyTable();
            if (hotkeylist != null)
            {
                return hotkeylist;
            }

            return null;
        }

        /// <summary>
        /// 根据键值类型筛选HotKeyTable
        /// </summary>
        /// <param name="keytype"></param>
        /// <returns></returns>
        public List<HotKeyTable> GetHotKeyTableByKeyType(string keytype)
        {
            var op = new SQLiteBaseOp();
            List<HotKeyTable> hotkeylist = new List<HotKeyTable>();
            string condi = "";

            // Builds a raw SQL condition. A null keytype becomes an empty string, and each single
            // quote is doubled so the value stays one literal: a'b gives KeyType = 'a''b'.
            condi = $@"KeyType = '{(keytype ?? "").Replace("'", "''")}'";
            hotkeylist = op.GetHotKeyTable(condi);
            if (hotkeylist != null)
            {
                return hotkeylist;
            }

            return null;

        }


    }
}
