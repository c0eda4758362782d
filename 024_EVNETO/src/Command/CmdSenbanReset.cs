using System.Timers;
using GeoAPI.DataStructures.RTree;
using Ijccc;
using Ijconnect.SDK;
using Ijmigsc.RefSymbol;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.BackgroundProcess;
using EVNETO.Common.Editor;
using EVNETO.Common.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.IO;
using EVNETO.Common.IO.Parser;
using EVNETO.Common.Jdb;
using EVNETO.Common.Page;
using EVNETO.Common.Project.ProjectTree;
using EVNETO.Common.ProjectAttribute;
using EVNETO.Common.Sxf;
using EVNETO.Common.Sxf.ParserV2;
using EVNETO.Common.Utility;
using EVNETO.GUI.AddSecurity;
using EVNETO.GUI.Formboard;
using EVNETO.GUI.PresetValue;
using EVNETO.GUI.ProjectAttribute;
using EVNETO.GUI.Stamp;
using EVNETO.GUI.Toolbars;
using EVNETO.GUI.Toolbars.ToolbarItem;
using EVNETO.ProjectObject;
using EVNETO.ProjectObject.Connector;
using EVNETO.ProjectObject.Device;
using EVNETO.ProjectObject.DrawingFormatStamp;
using EVNETO.ProjectObject.Page;
using EVNETO.ProjectObject.Segment;
using EVNETO.ServerSyncronization;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.EditorInput.ValidationStrategy;
using Itjp.Ijcad.Geometry.Internal;
using Itjp.Ijcad.GraphicsInterface;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Windows;
using Lestaly.General;
using NetOffice.WordApi;
using NetOffice.WordApi.Enums;
using System;
using ApplicationServices = Itjp.Ijcad.ApplicationServices;
using System.Windows.Forms;
using OfficeOpenXml;
using Itjp.Ijcad.DatabaseServices.Filters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Itjp.Ijcad.Geometry;
using System.Net.Http;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using GeoAPI.Geometries;
using EVNETO.Common.ProjectAttribute.CsxToCpp;
using EVNETO.Common.ProjectAttribute.DockingList;
using EVNETO.Common.ProjectAttribute.CsxToCpp.PlcToCable;
using Microsoft.VisualBasic.FileIO;
using LSO;
using EVNETO.ProjectObject.DrawingFormat;
using EVNETO.GUI.PartyRelation;
using EVNETO.Common.Library;
using Itjp.Ijcad.Internal;
using EVNETO.GUI.DrawingStamp;
using NetTopologySuite.Operation.Union;
using static EVNETO.Common.Utility.WriteCommand;
using EVNETO.Command.PageCommand;
using CheckControl = EVNETO.GUI.CheckPage.CheckControl;
using Message = EVNETO.Common.Interaction.Message;
using EVNETO.GUI.CheckPage;
using EVNETO.GUI.ObjectInput;
using static System.Net.Mime.MediaTypeNames;

namespace EVNETO.Command
{
    /// <summary>
    /// 線番リセット
    /// </summary>
    public class CmdSenbanReset : CmdSenbanSetBase
    {
        #region メソッド

        /// <summary>
        /// コマンドメソッド
        /// </summary>
        [CommandMethod("EVNETO", "SenbanReset", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                // 初期化処理
                if (!Init())
                {
                    return;
                }

                Initialize();

                ApplicationServices.Document doc = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                doc.Editor.WriteMessage("\n" + "線番リセット処理実行中...");

                SystemManager.Instance.LOGGER.Info("ページ情報の取得開始");
                // ページ情報を取得
                if (!SetPageInfo(true))
                {
                    doc.Editor.WriteMessage("\n" + "線番リセット処理終了");
                    SystemManager.Instance.LOGGER.Info("ページ情報の取得完了");

                    return;
                }
                SystemManager.Instance.LOGGER.Info("ページ情報の取得完了");

                // 線番記号設定ダイアログ表示
                EVNETO.GUI.FormSenbanReset dialog = new EVNETO.GUI.FormSenbanReset();
                dialog.Senban = projectStyle;

                SystemManager.Instance.LOGGER.Info("フォーム出力開始");
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    doc.Editor.WriteMessage("\n" + "線番リセット処理終了");
                    SystemManager.Instance.LOGGER.Info("フォーム出力完了");
                    return;
                }
                SystemManager.Instance.LOGGER.Info("フォーム出力完了");

                var executor = new SenbanExecutor(DatabasePath);
                executor.SetTargetPageIds(aryPageId);
                if (!executor.Execute(dialog.Senban))
                {
                    Message.Error("線番のリセットに失敗しました。");
                    doc.Editor.WriteMessage("\n" + "線番リセット処理終了");
                    return;
                }

                doc.Editor.WriteMessage("\n" + "線番リセット処理終了");
            }   
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("線番リセット", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "線番リセット", ex.Message);
            }
            finally
            {
                DoExit();
            }
        }

        #endregion
    }
}
