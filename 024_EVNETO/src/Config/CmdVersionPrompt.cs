/*
 * Reports the version of the executing assembly. The product and file versions are written into
 * MODEMACRO so they appear in the status line. The product name, processor architecture and both
 * versions are also printed on the command line. Errors are logged and shown, and Exit always
 * runs.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;

namespace EVNETO.Config
{
    public class CmdVersionPrompt : BaseCommand
    {
        /// <summary>
        /// コマンド実装部
        /// </summary>
        [CommandMethod("EVNETO", "EleVersionPrompt", CommandFlags.UsePickSet)]
        public override void OnCommand()
        {
            try
            {
                if (!Init()) return;

                Assembly assm = Assembly.GetExecutingAssembly();
                var assmName = assm.GetName();
                // The version info is read from the assembly's file on disk, so the product and
                // file versions come from its file version resource rather than from
                // AssemblyName.Version.
                var ver = FileVersionInfo.GetVersionInfo(assm.Location);

                var doc = Application.DocumentManager.MdiActiveDocument;
                var modmacro = string.Format("■ {0}({1}) ■", ver.ProductVersion, ver.FileVersion);
                Application.SetSystemVariable("MODEMACRO", modmacro);

                // The leading newline starts the message on its own command-line row.
                doc.Editor.WriteMessage(string.Format("\n{0}({1}) : [製品バージョン]{2} [ファイルバージョン]{3}", ver.ProductName, assmName.ProcessorArchitecture, ver.ProductVersion, ver.FileVersion));
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("バージョン", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "バージョン", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
    }
}
