/*
 * Registers a batch variant of the line-number reset command under its own command name. It only
 * switches the command into batch mode and then runs the inherited reset flow unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Runtime.Versioning;
using System.Timers;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using Itjp.Ijcad;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.GraphicsInterface;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Windows;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ApplicationServices = Itjp.Ijcad.ApplicationServices;
using System.Windows.Forms;
using OfficeOpenXml.DataValidation;
using Itjp.Ijcad.Geometry;
using System.Net.Http;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Microsoft.VisualBasic.FileIO;
using static EVNETO.Common.EVNETOApp.AppConstants;
using static EVNETO.Common.EVNETOApp.AppConstants.Segment;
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
            // Must be set before base.OnCommand, because SetPageInfo reads IsBatch both to fetch
            // the selection and to decide whether to skip the open-drawing confirmation and save.
            IsBatch = true;

            base.OnCommand();
        }
        #endregion
    }
}
