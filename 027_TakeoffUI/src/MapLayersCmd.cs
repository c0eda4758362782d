/*
 * Registers a takeoff command that creates and shows a layer-mapping form, and supplies a combo
 * box whose list can scroll sideways. The command's key builds its resource-string name and
 * caption, and RunThisCmd reuses it to dispatch the command through the office command processor.
 * The tool is enabled only while a non-null project is current. Toolbar clicks are passed on to
 * the form that Execute creates. The combo box adds a horizontal scroll style when its window is
 * created and sets the scroll extent from its widest item text.
 */
using System;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Units;
using Brimeto.Vce.UI.Interfaces;
using Infragistics.Win.UltraWinToolbars;
using System.Runtime.InteropServices;
using Brimeto.Vce.License;
using System.Windows.Forms;
using Brimeto.Sdk.Surface;

namespace Takeoff.UI
{
    [CommandAttribute()]
    [Guid("58155021-2B48-11de-a882-001c231647e0")]
    public class MapLayersCmd : Brimeto.Vce.UI.BaseCommands.CommandBase, ILicense, ICommandIconExtension
    {
        /// <summary>
        /// Static so RunThisCmd can use it without an instance; it also prefixes resource lookups,
        /// giving for example "Takeoff_UI.MapLayersCmd_CommandCaption".
        /// </summary>
        static string key = "Takeoff_UI.MapLayersCmd";
        public override string Key
        {
            get
            {
                return key;
            }
        }

        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + "_CommandName");
            }
        }
 
        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + "_CommandCaption");
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Takeoff;
            }
        }

        private MapLayersCmdUI UIForm;
        public override ContainerControl CommandUI
        {
            get
            {
                return UIForm;
            }
        }

        /// <summary>
        /// This method can be used to run this command from a plugin.
        /// </summary>
        public static void RunThisCmd()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(key);
        }

        public override string HelpTopic
        {
            get
            {
                return "Map_Layers";
            }
        }

        public override void Execute(params object[] Parameters)
        {
            // The form is built on the first Execute and reused afterwards, so its state carries
            // over between showings.
            if (UIForm == null)
            {
                UIForm = new MapLayersCmdUI(this);
            }

            ShowCommand();
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage("24Map");
            }
        }

        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool,
            UIProject CurrentProject)
        {
            // A null project disables the tool, so the command cannot run without an open project.
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            // Relies on UIForm having been created by an earlier Execute call.
            UIForm.ToolClick(e);
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // The command requires a single license feature, Takeoff.
                Feature[] codes = new Feature[1];
                codes[0] = Feature.Takeoff;
                return codes;
            }
        }
    }

    public class MapLayerComboBox : ComboBox
    {
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam,
                                         IntPtr lParam);

        private const int WS_HSCROLL = 0x00100000;
        private const uint CB_SETHORIZONTALEXTENT = 0x0000015E;
        private const int maximumWidth = 350;

        public void SetHorizontalExtent()
        {
            int horizontalWidth = 0;
            // Keeps the widest measured text; items measuring 120 and 210 pixels give 210, and an
            // empty list gives 0.
            foreach (object item in this.Items)
            {
                Size textWidth = TextRenderer.MeasureText(item.ToString(), this.Font);
                if (textWidth.Width > horizontalWidth)
                {
                    horizontalWidth = textWidth.Width;
                }
            }
            SetHorizontalExtent(horizontalWidth);
        }

        public void SetHorizontalExtent(int width)
        {
            // The width in pixels goes in wParam; the list scrolls only when this extent exceeds
            // its visible width.
            SendMessage(this.Handle, CB_SETHORIZONTALEXTENT, new IntPtr(width), new IntPtr(0));
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The style is read when the window handle is created, so the scroll bar is
                // available before any extent is set.
                createParams.Style |= WS_HSCROLL;
                return createParams;
            }
        }
    }
}
