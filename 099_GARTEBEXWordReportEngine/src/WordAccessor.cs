/*
 * Checks whether Microsoft Word is registered on the machine and whether its version is at least
 * 14.0, reading the Windows registry first and falling back to COM automation. IsTargetWordVersion
 * is the shared version test. Both registry paths extract a version string and pass it to that
 * test, and the COM path passes the application's Version property.
 * IsEditableLayoutVersionInstalled tries three checks in order and returns true at the first that
 * passes. Exceptions inside each check are swallowed, so the next check still runs.
 */
using System;
using System.Globalization;
using Microsoft.Win32;
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    public class WordAccessor
    {
        /// <summary>
        /// Parses with the invariant culture, so the dot is the decimal separator on every locale.
        /// For example, "16.0" passes and "12.0" fails, and null or non-numeric text fails because
        /// TryParse returns false.
        /// </summary>
        public static bool IsTargetWordVersion(string version)
        {
            double ver;
            if ((double.TryParse(version, NumberStyles.Number, CultureInfo.InvariantCulture, out ver) == true) && (ver >= 14.0))
                return true;

            return false;
        }

        /// <summary>
        /// 判断Word是否安装
        /// </summary>
        /// <returns></returns>
        public static bool IsInstalled()
        {
            RegistryKey rootKey = Registry.ClassesRoot;
            RegistryKey hkWord = rootKey.OpenSubKey("Word.Application");
            try
            {
                // The finally block still runs after this return, so the key is closed whichever
                // way the method exits.
                return (hkWord != null);
            }
            finally
            {
                if (hkWord != null)
                    hkWord.Close();
            }
        }

        /// <summary>
        /// 判断可编辑版本Word是否安装
        /// </summary>
        /// <returns></returns>
        public static bool IsEditableLayoutVersionInstalled()
        {
            RegistryKey rootKey = Registry.ClassesRoot;

            // This key is closed in the outer finally before the COM check starts, including when
            // a registry check has already returned true.
            RegistryKey hkWord = rootKey.OpenSubKey("Word.Application");
            try
            {
                if (hkWord != null)
                {
                    // 方案1：检查CurVer，如果不以Word.Application.开头则不进行判断
                    try
                    {
                        RegistryKey hkWordCurVer = hkWord.OpenSubKey("CurVer");
                        try
                        {
                            if (hkWordCurVer != null)
                            {
                                const string modeId = "Word.Application.";
                                // If the default value is missing, the cast yields null and
                                // StartsWith throws. The empty catch below absorbs that, so the
                                // CLSID check still runs.
                                string value = (string)hkWordCurVer.GetValue("");
                                // Case-insensitive prefix test. A CurVer of "Word.Application.16"
                                // leaves "16" after Remove, which parses to 16 and passes.
                                if (value.StartsWith(modeId, true, null))
                                {
                                    value = value.Remove(0, modeId.Length);
                                    if (IsTargetWordVersion(value))
                                        return true;
                                }
                            }
                        }
                        finally
                        {
                            if (hkWordCurVer != null)
                                hkWordCurVer.Close();
                        }
                    }
                    catch
                    { }

                    try
                    {
                        // 方案2：通过CLSID节点进行判断
                        RegistryKey hkWordCLSID = hkWord.OpenSubKey("CLSID");
                        try
                        {
                            if (hkWordCLSID != null)
                            {
                                // The default value of the CLSID subkey is the class GUID, which
                                // locates its InprocServer32 registration under the classes root.
                                string guid = (string)hkWordCLSID.GetValue("");
                                if (!string.IsNullOrEmpty(guid))
                                {
                                    string subKeyName = string.Format("CLSID\\{0}\\InprocServer32", guid);
                                    RegistryKey hkWordInprocServer32 = rootKey.OpenSubKey(subKeyName);
                                    try
                                    {
                                        // 32位OFFICE的情况
                                        if (hkWordInprocServer32 == null)
                                        {
                                            // When the class is not found at the first path, the
                                            // registration under WOW6432Node is tried instead.
                                            subKeyName = string.Format("WOW6432Node\\CLSID\\{0}\\InprocServer32", guid);
                                            hkWordInprocServer32 = rootKey.OpenSubKey(subKeyName);
                                        }
                                        if (hkWordInprocServer32 != null)
                                        {
                                            string value = (string)hkWordInprocServer32.GetValue("Assembly");
                                            if (string.IsNullOrEmpty(value) == false)
                                            {
                                                // Lowercasing lets IndexOf find "version=" however
                                                // the Assembly string is cased.
                                                value = value.ToLower();
                                                const string modeId = "version=";
                                                int idx = value.IndexOf(modeId);
                                                if (idx >= 0 && idx + modeId.Length + 4 <= value.Length)
                                                {
                                                    if (IsTargetWordVersion(value.Substring(idx + modeId.Length, 4)))
                                                        return true;
                                                }
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (hkWordInprocServer32 != null)
                                            hkWordInprocServer32.Close();
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (hkWordCLSID != null)
                                hkWordCLSID.Close();
                        }
                    }
                    catch
                    { }
                }
            }
            finally
            {
                if (hkWord != null)
                    hkWord.Close();
            }

            // 方案3：调用COM接口进行判断
            bool bSelfCreatedWordApp = false;
            // Declared dynamic so that Version and Quit are bound at run time through COM.
            dynamic objWordApp = null;
            // The outer catch absorbs failures from reading Version, Quit or ReleaseComObject, and
            // in that case the method falls through to false.
            try
            {
                try
                {
                    try
                    {
                        // Attaching to an already running instance avoids starting a new process.
                        // On failure the reference stays null and creation is tried next.
                        objWordApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Word.Application");
                    }
                    catch
                    { }

                    if (objWordApp == null)
                    {
                        // 如果没取到当前正在运行的Word的实例，则创建新实例
                        try
                        {
                            objWordApp = Activator.CreateInstance(System.Type.GetTypeFromProgID("Word.Application"));
                            if (objWordApp != null)
                            {
                                // 成功创建的实例是自己启动的，检查结束后需要退出
                                // 最典型的失败场景：如果服务器上没有Word组件，将无法创建Word新实例
                                bSelfCreatedWordApp = true;
                            }
                        }
                        catch
                        { }
                    }

                    if (objWordApp != null)
                    {
                        if (IsTargetWordVersion((string)objWordApp.Version))
                            return true;
                    }
                }
                finally
                {
                    // An instance this method started is quit so no extra process remains. An
                    // instance that was already running is only released and keeps running.
                    if (objWordApp != null)
                    {
                        if (bSelfCreatedWordApp)
                            objWordApp.Quit();
                        else
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objWordApp);
                    }
                }
            }
            catch
            { }

            // Reached when none of the three checks confirms a version of 14.0 or higher.
            return false;
        }
    }
}
