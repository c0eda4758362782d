/*
 * Provides a ribbon command that opens the finished-surface volumes report panel, and a string
 * wrapper used for natural-order sorting. Execute takes an optional ReportDefinition from its
 * arguments and stores it on the command. It then creates the panel on the first run, or calls
 * SetReportRDFOption on the existing panel on later runs, and shows it. UpdateTool enables the
 * ribbon item only while a project is open, and LicenseCodes ties the command to the ADVREPORT
 * feature.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.License;
using Brimeto.Sdk.Core.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Sdk.Utilities;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Core;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Scanning;
using Brimeto.Sdk.Core;
using Brimeto.Vce.UI.BaseCommands;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// Earthwork Report Command
    /// </summary>    
    [CommandAttribute]
    [System.Runtime.InteropServices.Guid("96FDF9D5-4644-4914-BCA8-5FFC74DAA5A2")]   
    public class JapaneseEarthworkReportCmd : CommandBaseJapan, Brimeto.Sdk.UI.ICommandIconExtension, ILicense
    {
        /// <summary>
        /// Created on the first Execute and reused on every later run, so it is null until the
        /// command has executed once.
        /// </summary>
        private JapaneseEarthworkReportCmdUI m_cEarthworkReportCmdUI = null;

        /// <summary>
        /// Reset at the start of every Execute, so it holds only a definition passed to the latest
        /// run, or null.
        /// </summary>
        private Brimeto.Vce.ReportEngine.ReportDefinition m_EarthworkReportDefinition = null;

        /// <summary>
        /// Creates the command as an exclusive command.
        /// </summary>
        public JapaneseEarthworkReportCmd()
        {
            IsExclusive = true;
        }

        /// <summary>
        /// The EarthworkReportDefinition to use for opening/running a report.
        /// </summary>
        public Brimeto.Vce.ReportEngine.ReportDefinition EarthworkReportDefinition
        {
            get
            {
                return m_EarthworkReportDefinition;
            }
            private set
            {
                m_EarthworkReportDefinition = value;
            }
        }

        /// <summary>
        /// "FinishedSurfaceReport"
        /// </summary>
        protected override string NamedDestination
        {
            get { return "FinishedSurfaceReport"; }
        }

        /// <summary>
        /// "FinishedSurfaceReportCmd"
        /// </summary>
        public override string Key
        {
            get { return "FinishedSurfaceReportCmd"; }
        }

        /// <summary>
        /// "Finished Surface Report"
        /// </summary>
        public override string CommandName
        {
            get { return StrongTypedStringTable.JapaneseEarthworkReportCmd_CommandName; }
        }

        /// <summary>
        /// "Finished Surface Volumes"
        /// </summary>
        public override string Caption
        {
            get { return StrongTypedStringTable.JapaneseEarthworkReportCmd_Caption; }
        }

        /// <summary>
        /// Reports
        /// </summary>
        public override string Category
        {
            get
            {
                return Brimeto.Sdk.UI.ToolCategoryStrings.Reports;
            }
        }

        /// <summary>
        /// Exposes the lazily created panel, so this returns null before the first Execute.
        /// </summary>
        public override System.Windows.Forms.ContainerControl CommandUI
        {
            
            get { return m_cEarthworkReportCmdUI; }
        }

        /// <summary>
        /// Icon for the tool tip
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get { return GetCommandImage("FinishedSurfaceReport_Icon_Small.png", false); }
        }


        /// <summary>
        /// Handle tool click events from ribbon.
        /// </summary> 
        public override void ToolClick(ToolClickEventArgs e)
        {
            // The click is handed to the panel, which exists only after Execute has run.
            m_cEarthworkReportCmdUI.ToolClick(e);
        }

        /// <summary>
        /// Get Help
        /// </summary>
        public override String HelpTopic
        {
            get { return "navisworks/estimating/report_VOLUMES_FS.htm"; }
        }

        /// <summary>
        /// Set State of Ribbon Item
        /// </summary>
        /// <param name="Tool"></param>
        /// <param name="CurrentProject"></param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The ribbon item follows project state, so it is greyed out whenever no project is
            // open.
            if (CurrentProject != null)
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Handle execute of the command
        /// </summary>
        /// <param name="Parameters">Any parameter that is a ReportDefinition
        /// is used as the EarthworkReportDefinition</param>
        public override void Execute(params object[] Parameters)
        {
            // Cleared first so that a definition from an earlier run does not carry over when this
            // run passes none.
            m_EarthworkReportDefinition = null;
            if (Parameters != null)
            {
                foreach (object parameter in Parameters)
                {
                    if (parameter != null)
                    {
                        // Non-definition and null arguments are skipped, and the last matching
                        // argument wins; for (defA, "x", defB) the stored definition is defB.
                        if (parameter is Brimeto.Vce.ReportEngine.ReportDefinition)
                        {
                            m_EarthworkReportDefinition = (Brimeto.Vce.ReportEngine.ReportDefinition)parameter;
                        }
                    }
                }
            }
            // The definition is assigned before this branch, so the panel, which is given this
            // command, can read the current value whether it is being created or reused.
            if (m_cEarthworkReportCmdUI == null)
            {
                m_cEarthworkReportCmdUI = new JapaneseEarthworkReportCmdUI(this);
            }
            else
            {
                m_cEarthworkReportCmdUI.SetReportRDFOption();
            }
            ShowCommand();
        }

        /// <summary>
        /// Check User's License
        /// </summary>
        public override Feature[] LicenseCodes
        {
            // A new one-element array is returned on every read.
            get { return new Feature[] { Feature.ADVREPORT }; }
        }
    }

    /// <summary>
    /// Wrap string for sorting.
    /// </summary>
    internal class NaturalSortText : IComparable
	{
		/// <summary>
		/// The Windows shell string comparison orders embedded digit runs by numeric value, so
		/// "Item2" sorts before "Item10".
		/// </summary>
		[System.Runtime.InteropServices.DllImport("shlwapi.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int StrCmpLogicalW(string a, string b);

        private string m_value = string.Empty;

        public NaturalSortText(string value)
        {
            m_value = value;
        }

        public int CompareTo(object obj)
        {
            // Comparing against anything other than a NaturalSortText falls back to ordinary
            // string comparison, which throws for a non-string object and returns 1 for null.
            NaturalSortText cA = obj as NaturalSortText;
            if (cA == null)
                return m_value.CompareTo(obj);
            else
                return StrCmpLogicalW(this.m_value, cA.m_value);
        }
        /// <summary>
        /// Returns the wrapped text unchanged, so lists that show this object display the original
        /// string.
        /// </summary>
        public override string ToString()
        {
            return m_value;
        }
    }

    

    
}
