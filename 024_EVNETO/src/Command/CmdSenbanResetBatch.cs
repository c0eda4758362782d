using System.Diagnostics.Metrics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Runtime.Versioning;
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
using EVNETO.GUI.Common;
using EVNETO.GUI.Common.Constants;
using EVNETO.GUI.Formboard;
using EVNETO.GUI.PresetValue;
using EVNETO.GUI.ProgressForm;
using EVNETO.GUI.ProjectAttribute;
using EVNETO.GUI.ProjectTree;
using EVNETO.GUI.Stamp;
using EVNETO.GUI.Toolbars;
using EVNETO.GUI.Toolbars.ToolbarItem;
using EVNETO.ProjectObject;
using EVNETO.ProjectObject.Connector;
using EVNETO.ProjectObject.Device;
using EVNETO.ProjectObject.DrawingFormatStamp;
using EVNETO.ProjectObject.Formboard;
using EVNETO.ProjectObject.Page;
using EVNETO.ProjectObject.Segment;
using EVNETO.ServerSyncronization;
using Itjp.EmbedMgd.ComEvents;
using Itjp.Ijcad;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Extern.UserInterface;
using Itjp.Ijcad.GraphicsInterface;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Windows;
using log4net;
using Lestaly.General;
using NetOffice.ExcelApi;
using NetOffice.ExcelApi.Enums;
using NetOffice.OfficeApi.Enums;
using NetOffice.WordApi;
using NetOffice.WordApi.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ApplicationServices = Itjp.Ijcad.ApplicationServices;
using System.Windows.Forms;
using OfficeOpenXml.DataValidation;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.DatabaseServices.Filters;
using EVNETO.GUI.CheckPage;
using System.Net.Http;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using GeoAPI.Geometries;
using EVNETO.Common.ProjectAttribute.CsxToCpp;
using EVNETO.Common.ProjectAttribute.DockingList;
using EVNETO.GUI.DrawingBorder;
using EVNETO.GUI.Setting;
using EVNETO.Common.ProjectAttribute.CsxToCpp.PlcToCable;
using EVNETO.GUI.Toolbars.CableEditing;
using EVNETO.Common.Library;
using EVNETO.GUI.FileExchange;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Itjp.Ijcad.Internal;
using EVNETO.GUI.ExportManyNWay;
using EVNETO.GUI.CutAndPaste;
using NetTopologySuite.Operation.Union;
using netDxf;
using Microsoft.VisualBasic.FileIO;
using EVNETO.Common.EVNETOApp.AppConstants;
using EVNETO.Common.EVNETOApp.AppConstants.Segment;
using static EVNETO.Common.Utility.WriteCommand;
using EVNETO.Command.PageCommand;
using Itjp.Ijcad.ApplicationServices.Core;
using Core = Itjp.Ijcad.ApplicationServices.Core;

namespace EVNETO.Command
{
    /// <summary>
    /// 線番リセット(バッチ)
    /// </summary>
    internal class CmdSenbanResetBatch : CmdSenbanReset
    {
        #region メソッド

        /// <summary>
        /// コマンドメソッド
        /// </summary>
        [CommandMethod("EVNETO", "SenbanResetBatch", CommandFlags.Session)]
        public override void OnCommand()
        {
            IsBatch = true;

            base.OnCommand();
        }
        #endregion
    }
}
