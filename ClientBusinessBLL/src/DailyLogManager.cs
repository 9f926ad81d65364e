/*
 * Sends a Dailylog record as JSON by HTTP POST and reports success when the reply's code is 200.
 * It also prunes log folders under the application base directory so that only files named for the
 * most recent days remain. clearOldLog first calls the private clearGlobalErrLog, then prunes the
 * run-log and auto-update log folders against one shared keep-list. Every method catches its own
 * exceptions, logs the file, method and line through LogHelper, and returns false rather than
 * throwing.
 */
using ClassLibrary;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 类名：DailyLogManager
    /// 功能描述：系统日志管理操作管理业务逻辑类
    /// </summary>
    public class DailyLogManager
    {
        /// <summary>
        /// 上传测试采样过程执行时遇到的各种异常
        /// </summary>
        /// <param name="dailylog"></param>
        /// <returns></returns>
        public static bool uploadDailyLog(Dailylog dailylog)
        {
            try
            {
                // The URL is three configuration values joined with no separator: base address,
                // then mapping, then action path. Any slash between them must already be part of
                // those values.
                string sURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("DailyLog_Mapping", HttpConfig.DailyLog_Mapping).ToString() + HttpConfig.getConfig("DailyLog_Upload", HttpConfig.DailyLog_Upload).ToString();
                string body = JsonUtil.Object2JsonStringWithDateTimeFormat(dailylog);
                LogHelper.WriteDebug("DailyLogManager ", "uploadDailyLog request : " + body);

                string clientinfo = HttpService.Post1(body, sURL, HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("DailyLogManager", "uploadDailyLog response : " + clientinfo);

                Respones res;

                res = JsonUtil.JsonString2Object<Respones>(clientinfo);
          
                // Only a code of exactly 200 counts as success. A null res fails on res.code and
                // lands in the catch below, so it also yields false.
                if (res.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // new StackFrame(true) captures this method's own frame with file information.
                // Without debug symbols the file name prints empty and the line prints 0.
                StackFrame f = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", f.GetFileName(), f.GetMethod().Name, f.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 清理全局异常捕获日志目录
        /// </summary>
        /// <param name="fileLength"></param>
        /// <returns></returns>
        private static bool clearGlobalErrLog(long fileLength = 50 * 1024 * 1024)
        {
            try
            {
                // Only this one folder directly under the base directory is touched. If it does
                // not exist, nothing is deleted and the method returns true.
                var spath = $@"{AppDomain.CurrentDomain.BaseDirectory}全局系统异常捕获ErrLog\";

                if (Directory.Exists(spath))
                {
                    DirectoryInfo errLogFolderInfo = new DirectoryInfo(spath);

                    // Only the top level is listed; each subfolder is removed recursively, which
                    // takes nested files with it.
                    DirectoryInfo[] dires = errLogFolderInfo.GetDirectories();
                    FileInfo[] files = errLogFolderInfo.GetFiles();

                    if (null != dires && dires.Length > 0)
                    {
                        foreach (var item in dires)
                        {
                            if (item.Exists)
                            {
                                Directory.Delete(item.FullName, true);
                            }
                        }
                    }
                    if (null != files && files.Length > 0)
                    {
                        foreach (var item in files)
                        {
                            if (item.Name.Equals("ErrLog.txt") && item.Length > fileLength)
                            {
                                File.Delete(item.FullName);
                            }
                            else
                            {
                                File.Delete(item.FullName);
                            }

                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                StackFrame f = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", f.GetFileName(), f.GetMethod().Name, f.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                // Besides the local error log, the exception is also handed to GlobalVar's
                // daily-log queue.
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }


        /// <summary>
        /// 扫描并清理操作日志目录，日志存储过多占用过多的磁盘空间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="ReservedNumber"></param>
        /// <returns></returns>
        public static bool clearOldLog(DateTime dateTime, int ReservedNumber = 7)
        {
            // The global error folder is cleared first. It catches its own exceptions and its
            // result is ignored, so a failure there does not stop the pruning below.
            try
            {
                /*先处理全局异常处理目录*/
                clearGlobalErrLog();
                
                // Maps each kept day to its run-log file name. With ReservedNumber 3, the kept
                // names are dateTime's date, the day before and two days before, each as
                // yyyy-MM-dd followed by _.log. With 0 or a negative count the map is empty and
                // every file is deleted. The day offsets are distinct, so Add never meets a
                // duplicate key.
                Dictionary<string, string> dickrun = new Dictionary<string, string>();

                /*参与保存的最近的日志文件条数*/
                for (int i = 0; i < ReservedNumber; i++)
                {
                    var tdt = dateTime.AddDays(-i);
                    dickrun.Add(tdt.ToString("yyyy-MM-dd"), tdt.ToString("yyyy-MM-dd") + "_.log");
                }

                var spath = $@"{AppDomain.CurrentDomain.BaseDirectory}logs\run\";

                if (Directory.Exists(spath))
                {
                    DirectoryInfo dire = new DirectoryInfo(spath);

                    DirectoryInfo[] dires = dire.GetDirectories();
                    FileInfo[] files = dire.GetFiles();

                    if (null != dires && dires.Length > 0)
                    {
                        foreach (var item in dires)
                        {
                            if (item.Exists)
                            {
                                Directory.Delete(item.FullName,true);
                            }
                        }
                    }

                    if (null != files && files.Length > 0)
                    {
                        foreach (var item in files)
                        {
                            // The match is exact and case-sensitive, so a file for a kept day with
                            // any other suffix is deleted.
                            if (!dickrun.ContainsValue(item.Name))
                            {
                                File.Delete(item.FullName);

                            }
                        }
                    }

                }


                string s;

                // The update-log folder uses the same keep-list, so its files survive only if they
                // follow the run-log naming pattern.
                s = $@"{AppDomain.CurrentDomain.BaseDirectory}autoUpdate\logs\update\";

                if (Directory.Exists(s))
                {
                    DirectoryInfo dire = new DirectoryInfo(s);

                    DirectoryInfo[] dires = dire.GetDirectories();
                    FileInfo[] files = dire.GetFiles();

                    if (null != dires && dires.Length > 0)
                    {
                        foreach (var item in dires)
                        {
                            if (item.Exists)
                            {
                                Directory.Delete(item.FullName, true);
                            }
                        }
                    }

                    if (null != files && files.Length > 0)
                    {
                        foreach (var item in files)
                        {
                            if (!dickrun.ContainsValue(item.Name))
                            {
                                File.Delete(item.FullName);

                            }
                        }
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                StackFrame f = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", f.GetFileName(), f.GetMethod().Name, f.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }
    }

}
