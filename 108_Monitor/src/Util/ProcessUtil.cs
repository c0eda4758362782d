/*
 * Process and service checks for the monitor: whether a Windows service is running, whether a
 * program is running under the current user (looked up by name and path or by process id), and
 * resuming a process's threads through kernel32. Ownership is resolved by GetProcessOwner, which
 * asks WMI for processes with a given executable name and returns the current user name only if
 * one of them belongs to that user. The checks catch their exceptions and report false; Resume
 * does not catch.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceProcess;

namespace Monitor.Util
{
    /// <summary>
    /// プロセス操作クラス
    /// </summary>
    public static class ProcessUtil
    {
        /// <summary>
        /// Win32 thread access rights passed to OpenThread. Only SUSPEND_RESUME is used, which is
        /// the right ResumeThread needs.
        /// </summary>
        [Flags]
        private enum ThreadAccess
        {
            TERMINATE = (0x0001),
            SUSPEND_RESUME = (0x0002),
            GET_CONTEXT = (0x0008),
            SET_CONTEXT = (0x0010),
            SET_INFORMATION = (0x0020),
            QUERY_INFORMATION = (0x0040),
            SET_THREAD_TOKEN = (0x0080),
            IMPERSONATE = (0x0100),
            DIRECT_IMPERSONATION = (0x0200)
        }

        /// <summary>
        /// OpenThread returns IntPtr.Zero on failure, and every non-zero handle it returns must be
        /// closed with CloseHandle.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OpenThread")]
        private static extern IntPtr OpenThread(ThreadAccess dwDesiredAccess, bool bInheritHandle, uint dwThreadId);

        [DllImport("kernel32.dll", EntryPoint = "ResumeThread")]
        private static extern uint ResumeThread(IntPtr hThread);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(IntPtr hHandle);

        /// <summary>
        /// 指定サービスが起動しているかをチェック
        /// </summary>
        /// <param name="name">サービス名</param>
        /// <returns>起動状態 ture：起動中、false：起動していない</returns>
        public static bool ExistService(string name)
        {
            var isStart = false;
            var sc = new ServiceController(name);
            try
            {
                // Reading Status throws when no service has this name, so a missing service counts
                // as not running. Only the Running state gives true, so a service that is starting
                // or paused gives false.
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    isStart = true;
                }
            }
            catch
            {
            }

            return isStart;
        }

        /// <summary>
        /// 起動停止プロセスの再開（監視プログラム）
        /// </summary>
        /// <param name="processName">プロセス名</param>
        /// <param name="exePath">プロセスの実行ファイルのフルパス</param>
        public static void Resume(string processName, string exePath)
        {
            var procList = Process.GetProcessesByName(processName).ToList();

            foreach (var proc in procList)
            {
                // Several processes can share a name, so the executable path is compared
                // case-insensitively to pick the matching ones. Reading MainModule can throw for
                // some processes, and that exception is not caught here.
                if (proc.MainModule.FileName.CompareNoCase(exePath))
                {
                    foreach (ProcessThread thread in proc.Threads)
                    {
                        // ResumeThread lowers a thread's suspend count by one, so a thread
                        // suspended twice stays suspended after one pass. Threads that cannot be
                        // opened are skipped.
                        var hThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, (uint)thread.Id);
                        if (hThread != IntPtr.Zero)
                        {
                            try
                            {
                                ResumeThread(hThread);
                            }
                            finally
                            {
                                CloseHandle(hThread);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// プロセスの起動をチェック
        /// </summary>
        /// <param name="processName">プロセス名</param>
        /// <param name="exePath">監視ファイルのパス</param>
        /// <returns>プロセスの起動状態 true：起動中、false：起動していない</returns>
        public static bool Exist(string processName, string exePath)
        {
            var isExist = false;

            var procList = Process.GetProcessesByName(processName).ToList();
            // An empty or null exePath always gives false.
            if (!string.IsNullOrEmpty(exePath))
            {
                isExist = false;
                // Any is used only to stop at the first process whose path matches; its return
                // value is discarded, and the answer comes from isExist. A path match still gives
                // false unless GetProcessOwner finds a process with that file name owned by the
                // current user. Processes whose MainModule cannot be read are skipped.
                procList.Any(
                    proc =>
                    {
                        try
                        {
                            var filePath = proc.MainModule.FileName;
                            var fileName = Path.GetFileName(filePath);
                            if (exePath.CompareNoCase(filePath))
                            {
                                isExist = GetProcessOwner(fileName) == Environment.UserName;
                                return true;
                            }
                        }
                        catch
                        {
                        }

                        return false;
                    });
            }

            return isExist;
        }

        /// <summary>
        /// プロセスの起動をチェック(プロセスID)
        /// </summary>
        /// <param name="processId">ID</param>
        /// <returns>プロセスの起動状態 true：起動中、false：起動していない</returns>
        public static bool Exist(string processId)
        {
            var isExist = false;
            try
            {
                // A non-numeric id gives false. An id with no running process makes GetProcessById
                // throw, which is caught and also gives false.
                if (int.TryParse(processId, out var id))
                {
                    isExist = GetProcessOwner(Path.GetFileName(Process.GetProcessById(id).MainModule.FileName)) ==
                              Environment.UserName;
                }
            }
            catch
            {
            }

            return isExist;
        }

        /// <summary>
        /// プロセスを所有しているユーザーを取得
        /// </summary>
        /// <param name="name">プロセス名</param>
        /// <returns>プロセスの所有者</returns>
        public static string GetProcessOwner(string name)
        {
            var ret = string.Empty;

            try
            {
                // Backslashes and single quotes are escaped so the name stays a valid WQL string
                // literal.
                var escapedName = (name ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                var searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Process Where Name = '" + escapedName + "'");
                foreach (System.Management.ManagementObject mo in searcher.Get())
                {
                    var owner = new object[2];
                    // GetOwner fills the array with the user name at index 0 and the domain at
                    // index 1. Only the user name is compared, so the same user name in another
                    // domain also matches.
                    mo.InvokeMethod("GetOwner", owner);
                    var owner0 = (string)owner[0];
                    if (owner0 == Environment.UserName)
                    {
                        ret = owner0;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }
    }
}
