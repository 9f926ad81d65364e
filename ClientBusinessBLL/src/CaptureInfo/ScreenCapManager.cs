/*
 * Stores window positions as rows and later rebuilds a window handle from them.
 * GetAndSavScrCapLocInf stores one row per captured window and returns the parent handle, which is
 * zero for a top-level window. Each row gets a Hierarchy one above the current maximum and a SeqNO
 * equal to its index among its parent's children. GetCurrentScrCapHanddle reads the rows highest
 * Hierarchy first and finds the first row's window as a top-level window. It then descends child
 * by child using each later row's SeqNO. The remaining methods are thin wrappers over the local
 * table operation.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.CapTable;
using DataDAL.TableOperation.CapDBOperation;
using ClassLibrary.WindowsApi;
using System.Drawing.Imaging;
using ClassLibrary.Utilities;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;

namespace ClientBusinessBLL.CaptureInfo
{
    /// <summary>
    /// 屏幕抓取位置信息管理类
    /// </summary>
    public class ScreenCapManager
    {
        /// <summary>
        /// 添加AddScrCapLocInf
        /// </summary>
        /// <param name="scrcaplocinf"></param>
        /// <returns></returns>
        public static bool AddScrCapLocInf(ScrCapLocInf scrcaplocinf)
        {
            // Wraps the single record in a one-item list for the list overload; the update pair
            // works the same way.
            return AddScrCapLocInf(new List<ScrCapLocInf>() { scrcaplocinf });
        }

        /// <summary>
        /// 添加AddScrCapLocInf
        /// </summary>
        /// <param name="List_ScrCapLocInf"></param>
        /// <returns></returns>
        public static bool AddScrCapLocInf(List<ScrCapLocInf> List_ScrCapLocInf)
        {
            return new CapDB_ScrCapLocInf_Op().Add(List_ScrCapLocInf);
        }

        /// <summary>
        /// 更新AddScrCapLocInf
        /// </summary>
        /// <param name="scrcaplocinf"></param>
        /// <returns></returns>
        public static bool UpdateScrCapLocInf(ScrCapLocInf scrcaplocinf)
        {
            return UpdateScrCapLocInf(new List<ScrCapLocInf>() { scrcaplocinf });
        }

        /// <summary>
        /// 更新AddScrCapLocInf
        /// </summary>
        /// <param name="List_ScrCapLocInf"></param>
        /// <returns></returns>
        public static bool UpdateScrCapLocInf(List<ScrCapLocInf> List_ScrCapLocInf)
        {
            return new CapDB_ScrCapLocInf_Op().Update(List_ScrCapLocInf);
        }

        /// <summary>
        /// 查询AddScrCapLocInf
        /// </summary>
        /// <returns></returns>
        public static ScrCapLocInf GetScrCapLocInfMaxHie()
        {
            // The ordering and limit are carried in the where text, so at most the row with the
            // largest Hierarchy comes back. An empty table gives null.
            string where = string.Format("1 = 1 order by Hierarchy desc limit 1");
            List<ScrCapLocInf> list = new CapDB_ScrCapLocInf_Op().GetByWhere(where);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 删除AddScrCapLocInf
        /// </summary>
        /// <returns></returns>
        public static bool DeleteAllScrCapLocInf()
        {
            // "1 = 1" matches every row, so the whole capture table is cleared.
            string where = string.Format("1 = 1");
            return new CapDB_ScrCapLocInf_Op().Delete(where);
        }

        /// <summary>
        /// 获取并保存窗口位置信息
        /// </summary>
        /// <param name="_hWnd"></param>
        /// <returns></returns>
        public static bool GetAndSavScrCapLocInf(IntPtr _hWnd, string accountid, string shopid, string clientid, out IntPtr par_hWnd)
        {
            par_hWnd = IntPtr.Zero; 
            WindownInfo windowInfo = WindowApi.getWindowInfo(_hWnd);
            ScrCapLocInf scrinfo = new ScrCapLocInf();
            // A fresh GUID in N format (32 hex digits, no dashes) keys each record, so capturing
            // the same window twice stores two rows.
            scrinfo.ID = Guid.NewGuid().ToString("N");
            scrinfo.AccountID = accountid;
            scrinfo.ShopID = shopid;
            scrinfo.ClientID = clientid;
            // The handle is stored as text and compared as text against the child handles below.
            scrinfo.ControlID = windowInfo.handel.ToString();
            scrinfo.ClassName = windowInfo.classStr;
            scrinfo.WindowName = windowInfo.title;
            scrinfo.Hierarchy = 0;
            scrinfo.SeqNO = 0;
            // For example, with rows at Hierarchy 0 and 1 already stored, this record gets 2. The
            // first record in an empty table keeps 0.
            ScrCapLocInf tempInfo = GetScrCapLocInfMaxHie();
            if (tempInfo != null)
            {
                scrinfo.Hierarchy = tempInfo.Hierarchy + 1;
            }
            // Only a window with a parent gets a found SeqNO and a non-zero par_hWnd; a top-level
            // window keeps SeqNO 0.
            if (windowInfo.parenHandel != IntPtr.Zero) //非顶级窗口
            {
                par_hWnd = windowInfo.parenHandel;
                //获取父控件下的子控件列表
                List<WindownInfo> childWins = WindowApi.GetChildWindows(windowInfo.parenHandel); //获取所有子窗口
                // SeqNO is the window's index in the parent's child list; for example, the third
                // child gives 2. If the handle is not found, SeqNO stays 0. Replay depends on
                // GetChildWindows returning the children in the same order later.
                for (int i = 0; i < childWins.Count; i++)
                {
                    if (childWins[i].handel.ToString() == scrinfo.ControlID)
                    {
                        scrinfo.SeqNO = i;
                        break;
                    }
                }
            }

            return AddScrCapLocInf(scrinfo);
        }

        public static IntPtr GetCurrentScrCapHanddle()
        {
            try
            {
                IntPtr lastHand = IntPtr.Zero;

                // Rows come highest Hierarchy first, so list[0], the most recently numbered row,
                // is treated as the top-level window.
                string where = string.Format("1 = 1 order by Hierarchy desc");
                List<ScrCapLocInf> list = new CapDB_ScrCapLocInf_Op().GetByWhere(where);
                if (list != null && list.Count > 0)
                {
                    // The top-level window is looked up by class name first and, if that fails, by
                    // title.
                    IntPtr toplevelWindow = WindowApi.FindWindow(list[0].ClassName, null);
                    if (toplevelWindow == IntPtr.Zero)
                    {
                        toplevelWindow = WindowApi.FindWindow(null, list[0].WindowName);
                    }
                    if (toplevelWindow != IntPtr.Zero)
                    {
                        lastHand = toplevelWindow;
                        //匹配子窗口配置
                        for (int i = 1; i < list.Count; i++)
                        {
                            // Each later row, in falling Hierarchy order, picks the child at its
                            // SeqNO under the previous handle. For example, rows at Hierarchy 2, 1
                            // and 0 start from row 2's window, take the child at row 1's SeqNO,
                            // then the child at row 0's SeqNO.
                            lastHand = WindowApi.GetChildWindows(lastHand)[list[i].SeqNO].handel;
                        }
                    }
                }
                return lastHand;
            }
            catch
            {
                // Any failure, such as a SeqNO beyond the current child count, yields IntPtr.Zero,
                // the same value returned when nothing is found.
                return IntPtr.Zero;
            }
        }
    }
}
