using System;
using System.Runtime.InteropServices;

#region Brimeto's Definition

using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.License;
using Brimeto.Vce.Scanning.DataContract;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

using CommandAttr = Brimeto.Vce.UI.UIManager.CommandAttribute;
using Point = System.Windows.Point;

#endregion

namespace Brimeto.Vce.UI.ScanningCommands
{
	#region NormalShadingSwitchCmd 
	[CommandAttr]
	[Guid( "368B29C0-F4DF-4B50-B51C-503724F2C27A" )]
	public class NormalShadingSwitchCmd : CommandBase, ICommandIconExtension, ILicense
	{
		#region Public Properties

		/// <summary>
		/// Internal command name used in plugin registration.  This must be unique for every command.
		/// </summary>
		public override string Key
		{
			get
			{
				return "Key_ModelDisplayNormalShadingSwitch";
			}
		}

		/// <summary>
		/// It specifies the tool's caption displayed in File>Customize dialog.
		/// </summary>
		public override string Caption
		{
			get
			{
				#region For Validation
				string strKey = this.Key;
				#endregion

				return AssemblyContext.GetResourceString( strKey + "_Caption", false );
			}
		}

		/// <summary>
		/// It is the Tool location in the Customize Dialog box.
		/// </summary>
		public override string Category
		{
			get
			{
				// hidden
				return (ToolCategoryStrings.Hidden);
			}
		}

		/// <summary>
		/// This must be unique within the Command category.
		/// </summary>
		public override string CommandName
		{
			get
			{
				return AssemblyContext.GetResourceString( this.Key + "_Name", false );
			}
		}

		/// <summary>
		/// Image to be used in the Workstation/Office UI for the smaller button for this command.
		/// </summary>
		public override IRasterBitmap ImageSmall
		{
			get
			{
				return GetImage( BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small );
			}
		}

		/// <summary>
		/// Help topic identifier in the Workstation/Office help system.
		/// </summary>
		/// <remarks>Eg. the Workstation help file looks contains a topic called "Tools and Commands" so to
		/// invoke that topic when the F1 Key is pressed this property must be set to "#Tools_and_Commands"
		/// (same as the Section Header in the help file less any blank spaces).</remarks>
		public override string HelpTopic
		{
			get
			{
				return "#" + Key;
			}
		}
		#endregion // Public Properties

		#region Private Method
		private void ExecuteSwitch(ShadingMode shadingMode)
		{
            CommandBase cmd = null;
			switch (shadingMode)
			{
				case ShadingMode.NoNormalShading:
					cmd = new NoNormalShadingCmd();
					break;
				case ShadingMode.FrontLightNormalShading:
					cmd = new FrontNormalShadingCmd();
					break;
				case ShadingMode.Ambient:
					cmd = new AmbientNormalShadingCmd();
					break;
                case ShadingMode.EnhancedAmbient:
                    cmd = new EnhancedAmbientShadingCmd();
                    break;
				default:
					throw new InvalidOperationException("Unknown Shading mode.");
			}

			if (cmd != null)
			{
				Tool.SharedProps.AppearancesLarge.Appearance.Image = cmd.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.large).ToBitmap(true);
				Tool.SharedProps.Caption = cmd.ShortCaption;
				Tool.SharedProps.ToolTipTitle = cmd.ToolTipTitle;
				Tool.SharedProps.ToolTipTextFormatted = cmd.ToolTipTextFormatted;
				Tool.SharedProps.AppearancesSmall.Appearance.Image = cmd.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small).ToBitmap(true);
			}
		}
        #endregion // Private Method

        #region CommandBase
		/// <summary>
		/// This method is used to execute the current command.
		/// </summary>
		/// <param name="Parameters">An array of parameters that is used to execute the command.</param>
		public override void Execute(params object[] Parameters)
		{
			int numberOfStates = System.Enum.GetNames(typeof(ShadingMode)).Length;

			ShadingMode newMode = InputSettings.SdeShading;
			if (Parameters != null && Parameters.Length == 1 && 
				   (Parameters[0] is int)) // The parameter must be a valid value.
			{
				newMode = (ShadingMode)Parameters[0];
			}
			else
			{
				// Circular from None to last Shading Mode.
				int mode = (int)newMode;
				if (++mode >= System.Enum.GetNames(typeof(ShadingMode)).Length)
				{
					mode = 0;
				}

				newMode = (ShadingMode)mode;
			}

			InputSettings.SdeShading = newMode;

			// Saving SDE ViewSettings to global settings
			DiskIO.OptionsManager.SetValue(InputSettings.OptionSdeViewSettingsShading, (int)InputSettings.SdeShading);
			// Set it true to compute the display shading.
			InputSettings.SdeDisplayModeIsApplying = true;
            // Set it false to update the Graphics Items in the CV
            InputSettings.PointCloudParametersChanged = false;

			ExecuteSwitch(newMode);
		}
		#endregion // CommandBase

        #region Override Method
		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			if (CurrentProject != null)
			{
				Tool.SharedProps.Enabled = true;
			}
			else
			{
				Tool.SharedProps.Enabled = false;
			}
		}
		#endregion // Override Method

		#region ILicense members
		public override Feature[] LicenseCodes
		{
            get { return (new Feature[1] { Feature.RscProLidar }); }
		}
		#endregion
    }
	#endregion // NormalShadingSwitchCmd

    #region NoNormalShadingCmd 
    [CommandAttr]
    [Guid( "EABD5253-7A11-4BFC-AE9F-6B1DAB3C89BD" )]
    public class NoNormalShadingCmd : CommandBase, ICommandIconExtension, ILicense
    {
        #region Public Properties

        /// <summary>
        /// Internal command name used in plugin registration.  This must be unique for every command.
        /// </summary>
        public override string Key
        {
            get
            {
                return "Key_ModelDisplayNoNormalShading";
            }
        }

        /// <summary>
        /// It specifies the tool's caption displayed in File>Customize dialog.
        /// </summary>
        public override string Caption
        {
            get
            {
                #region For Validation
                string strKey = this.Key;
                #endregion

                return AssemblyContext.GetResourceString( strKey + "_Caption", false );
            }
        }

        /// <summary>
        /// It is the Tool location in the Customize Dialog box.
        /// </summary>
        public override string Category
        {
            get
            {
                // hidden
                return (ToolCategoryStrings.Hidden);
            }
        }

        /// <summary>
        /// This must be unique within the Command category.
        /// </summary>
        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString( this.Key + "_Name", false );
            }
        }

        /// <summary>
        /// Image to be used in the Workstation/Office UI for the smaller button for this command.
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetImage( BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small );
            }
        }

        /// <summary>
        /// Help topic identifier in the Workstation/Office help system.
        /// </summary>
        /// <remarks>Eg. the Workstation help file looks contains a topic called "Tools and Commands" so to
        /// invoke that topic when the F1 Key is pressed this property must be set to "#Tools_and_Commands"
        /// (same as the Section Header in the help file less any blank spaces).</remarks>
        public override string HelpTopic
        {
            get
            {
                return "#" + Key;
            }
        }
        #endregion // Public Properties

        #region CommandBase
        /// <summary>
        /// When this command is executed, it simply triggers the process of switching the normal type to no normal shading. 
        /// Note that the related switch command is used to actually switch the normal type.
        /// </summary>
        public override void Execute( params object[] Parameters )
        {
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand( "Key_ModelDisplayNormalShadingSwitch", false, new object[1] { 0 } );
        }
        #endregion // CommandBase

        #region Override Method
        public override void UpdateTool( ToolBase Tool, UIProject CurrentProject )
        {
            if( CurrentProject != null )
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        public override bool Hidden
        {
            get { return true; }
        }
        #endregion // Override Method

        #region ILicense members
        public override Feature[] LicenseCodes
        {
            get { return (new Feature[1] { Feature.RscProLidar }); }
        }
        #endregion
    }
    #endregion // NoNormalShadingCmd

    #region FrontNormalShadingCmd 
    [CommandAttr]
    [Guid( "D01CB2AB-8BF5-425C-A08F-C3784073D0EB" )]
    public class FrontNormalShadingCmd : CommandBase, ICommandIconExtension, ILicense
    {
        #region Public Properties

        /// <summary>
        /// Internal command name used in plugin registration.  This must be unique for every command.
        /// </summary>
        public override string Key
        {
            get
            {
                return "Key_ModelDisplayFrontNormalShading";
            }
        }

        /// <summary>
        /// It specifies the tool's caption displayed in File>Customize dialog.
        /// </summary>
        public override string Caption
        {
            get
            {
                #region For Validation
                string strKey = this.Key;
                #endregion

                return AssemblyContext.GetResourceString( strKey + "_Caption", false );
            }
        }

        /// <summary>
        /// It is the Tool location in the Customize Dialog box.
        /// </summary>
        public override string Category
        {
            get
            {
                // hidden
                return (ToolCategoryStrings.Hidden);
            }
        }

        /// <summary>
        /// This must be unique within the Command category.
        /// </summary>
        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString( this.Key + "_Name", false );
            }
        }

        /// <summary>
        /// Image to be used in the Workstation/Office UI for the smaller button for this command.
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetImage( BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small );
            }
        }

        /// <summary>
        /// Help topic identifier in the Workstation/Office help system.
        /// </summary>
        /// <remarks>Eg. the Workstation help file looks contains a topic called "Tools and Commands" so to
        /// invoke that topic when the F1 Key is pressed this property must be set to "#Tools_and_Commands"
        /// (same as the Section Header in the help file less any blank spaces).</remarks>
        public override string HelpTopic
        {
            get
            {
                return "#" + Key;
            }
        }
        #endregion // Public Properties

        #region CommandBase
        /// <summary>
        /// When this command is executed, it simply triggers the process of switching the normal type to front light type. 
        /// Note that the related switch command is used to actually switch the normal type.
        /// </summary>
        public override void Execute( params object[] Parameters )
        {
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand( "Key_ModelDisplayNormalShadingSwitch", false, new object[1]{ (int) ShadingMode.FrontLightNormalShading} );
        }
        #endregion // CommandBase

        #region Override Method
        public override void UpdateTool( ToolBase Tool, UIProject CurrentProject )
        {
            if( CurrentProject != null )
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        public override bool Hidden
        {
            get { return true; }
        }
        #endregion // Override Method

        #region ILicense members
        public override Feature[] LicenseCodes
        {
            get { return (new Feature[1] { Feature.RscProLidar }); }
        }
        #endregion
    }
	#endregion // FrontNormalShadingCmd

	#region AmbientNormalShadingCmd
    [CommandAttr]
    [Guid( "1BBBB046-0C22-4693-A6DE-AF8F8F65AFF7" )]
    public class AmbientNormalShadingCmd : CommandBase, ICommandIconExtension, ILicense
    {
        #region Public Properties

        /// <summary>
        /// Internal command name used in plugin registration.  This must be unique for every command.
        /// </summary>
        public override string Key
        {
            get
            {
                return "Key_ModelDisplayAmbientNormalShading";
            }
        }

        /// <summary>
        /// It specifies the tool's caption displayed in File>Customize dialog.
        /// </summary>
        public override string Caption
        {
            get
            {
                #region For Validation
                string strKey = this.Key;
                #endregion

                return AssemblyContext.GetResourceString( strKey + "_Caption", false );
            }
        }

        /// <summary>
        /// It is the Tool location in the Customize Dialog box.
        /// </summary>
        public override string Category
        {
            get
            {
                // hidden
                return (ToolCategoryStrings.Hidden);
            }
        }

        /// <summary>
        /// This must be unique within the Command category.
        /// </summary>
        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString( this.Key + "_Name", false );
            }
        }

        /// <summary>
        /// Image to be used in the Workstation/Office UI for the smaller button for this command.
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetImage( BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small );
            }
        }

        /// <summary>
        /// Help topic identifier in the Workstation/Office help system.
        /// </summary>
        /// <remarks>Eg. the Workstation help file looks contains a topic called "Tools and Commands" so to
        /// invoke that topic when the F1 Key is pressed this property must be set to "#Tools_and_Commands"
        /// (same as the Section Header in the help file less any blank spaces).</remarks>
        public override string HelpTopic
        {
            get
            {
                return "#" + Key;
            }
        }
        #endregion // Public Properties

        #region CommandBase
		/// <summary>
		/// When this command is executed, it simply triggers the process of switching the normal type to Ambient type. 
		/// Note that the related switch command is used to actually switch the normal type.
		/// </summary>
		public override void Execute(params object[] Parameters)
		{
			BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Key_ModelDisplayNormalShadingSwitch", false, new object[1] { (int)ShadingMode.Ambient });
		}
		#endregion // CommandBase

        #region Override Method
        public override void UpdateTool( ToolBase Tool, UIProject CurrentProject )
        {
            if( CurrentProject != null )
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        public override bool Hidden
        {
            get { return true; }
        }
        #endregion // Override Method

        #region ILicense members
        public override Feature[] LicenseCodes
        {
            get { return (new Feature[1] { Feature.RscProLidar }); }
        }
        #endregion
    }
	#endregion // AmbientNormalShadingCmd

    #region EnhancedAmbientShadingCmd
    [CommandAttr]
	[Guid("5D9075E3-CEE2-45ED-8138-471A771095B8")]
	public class EnhancedAmbientShadingCmd : CommandBase, ICommandIconExtension, ILicense
	{
        #region Public Properties

        /// <summary>
        /// Internal command name used in plugin registration.  This must be unique for every command.
        /// </summary>
        public override string Key
        {
            get
            {
                return "Key_ModelDisplayEnhancedAmbientShading";
            }
        }

        /// <summary>
        /// It specifies the tool's caption displayed in File>Customize dialog.
        /// </summary>
        public override string Caption
        {
            get
            {
                #region For Validation
                string strKey = this.Key;
                #endregion

                return AssemblyContext.GetResourceString( strKey + "_Caption", false );
            }
        }

        /// <summary>
        /// It is the Tool location in the Customize Dialog box.
        /// </summary>
        public override string Category
        {
            get
            {
                // hidden
                return (ToolCategoryStrings.Hidden);
            }
        }

        /// <summary>
        /// This must be unique within the Command category.
        /// </summary>
        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString( this.Key + "_Name", false );
            }
        }

        /// <summary>
        /// Image to be used in the Workstation/Office UI for the smaller button for this command.
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetImage( BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small );
            }
        }

        /// <summary>
        /// Help topic identifier in the Workstation/Office help system.
        /// </summary>
        /// <remarks>Eg. the Workstation help file looks contains a topic called "Tools and Commands" so to
        /// invoke that topic when the F1 Key is pressed this property must be set to "#Tools_and_Commands"
        /// (same as the Section Header in the help file less any blank spaces).</remarks>
        public override string HelpTopic
        {
            get
            {
                return "#" + Key;
            }
        }
        #endregion // Public Properties

        #region CommandBase
        /// <summary>
        /// When this command is executed, it simply triggers the process of switching the normal type to Enhanced Ambient Shading.
        /// Note that the related switch command is used to actually switch the normal type.
        /// </summary>
        public override void Execute(params object[] Parameters)
		{
			BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Key_ModelDisplayNormalShadingSwitch", false, new object[] { (int)ShadingMode.EnhancedAmbient });
        }
        #endregion // CommandBase

        #region Override Method
        public override void UpdateTool( ToolBase Tool, UIProject CurrentProject )
        {
            if( CurrentProject != null )
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        public override bool Hidden
        {
            get { return true; }
        }
        #endregion // Override Method

        #region ILicense members
        public override Feature[] LicenseCodes
        {
            get { return (new Feature[1] { Feature.RscProLidar }); }
        }
        #endregion
    }
    #endregion // EnhancedAmbientShadingCmd
}
