using GARTEBEX.ViewModel.Converter;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel.Interface;

namespace GARTEBEX.UI.Commands
{
    [Command]
    [Guid("0E4B782A-0AAA-4503-A290-34E2BBC756A8")]
    public class ExportToOtherCADItems : ExportToOtherCAD
    {
        /// <summary>
        /// get the key for the command.
        /// </summary>
        public override string Key
        {
            get { return  "ExportToOtherCADItems"; }
        }

        /// <summary>
        /// get the command name.
        /// </summary>
        public override string CommandName
        {
            get { return  "ExportToOtherCADItems"; }
        }

        /// <summary>
        /// return the caption for the command.
        /// </summary>
        public override string Caption
        {
            get { return StrongTypedStringTable.ExportToOtherCAD_Caption; }
        }
        /// <summary>
        /// return true if the command is hidden.
        /// </summary>
        public override bool Hidden
        {
            get { return true; }
        }
    }
}
