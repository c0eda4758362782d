/*
 * Exports the selected project data to a .sos file by handing the project, selection and target
 * path to SosWriter, then saves any warnings the writer collected to a text file beside the
 * output. ValidateData lets an export go ahead only if the selection holds at least one point,
 * breakline or linestring. The exporter is gated on two license features, has no settings, and
 * reports no problem description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Brimeto.GIS.Exchange3;
using Brimeto.GIS.Exchange3.Exception;
using Brimeto.SDK.Core.UnitSystem;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Surface.Constraints;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.ForeignCad.Label;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using System.Runtime.InteropServices;
using Brimeto.Vce.Data.Surface;
using Brimeto.Vce.License;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Data.Isurv.ISurvFunctions;
using Brimeto.Vce.Data.KOF;
using Brimeto.Vce.Data.Crdf;
using System.Text.RegularExpressions;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MIVATIX

{
    [Brimeto.Vce.Data.Interfaces.ExportAtttribute]
    [Guid("FC1AF652-5AB9-43F2-8D91-8F9B3386C009")]

    public class SosExporter : Brimeto.Vce.Data.Interfaces.IExporter, ILicense
    {
        public string DefaultFileExtension
        {
            get { return ".sos"; }
            
        }


        public string Description
        {
            get { return StrongTypedStringTable.ExporterDescription; }
        }

        /// <summary>
        /// The project is cast to the concrete Core.Components.Project, so any other IProject
        /// implementation throws InvalidCastException before anything is written.
        /// </summary>
        public void Export(Brimeto.Vce.Interfaces.Client.IProject iProject, Interfaces.IExportInputData inputData, string fileName)
        {
            
                StreamWriter warningsWriter = null;
              
                var sosWriter = new SosWriter();
                sosWriter.WriteFile( (Core.Components.Project)iProject, inputData, fileName);
                // A warnings file is made only when the writer reported something; a clean export
                // leaves no extra file behind.
                if (sosWriter.warningmessages.Count > 0)
                {
                    // The suffix is appended to the full name, extension included, so "site.sos"
                    // gives "site.sos_Warnings.txt". The file is overwritten each time and written
                    // in the platform default encoding.
                    warningsWriter = new StreamWriter(fileName + "_Warnings.txt", false, System.Text.Encoding.Default);
                    foreach (var item in sosWriter.warningmessages)
                    {
                        warningsWriter.WriteLine(item);
                    }
                    if (warningsWriter != null)
                        warningsWriter.Close();
                }
    }

        public event ProgressEventHandler Progress;

        public Brimeto.Vce.Data.Interfaces.FileType ExportType
        {
            get { return Interfaces.FileType.FIELD; }
        }

        public ExporterGroup Group
        {
            get { return ExporterGroup.Misc; }
        }

        public string ProblemDescription
        {
            get { return null; }
        }

        public IExporterSettings Settings
        {
            get{ return null; }
            set{}
        }

        /// <summary>
        /// Scans the selection only until it finds the first exportable item, so one point among
        /// any number of other objects is enough to return Ok.
        /// </summary>
        public Interfaces.ValidationResult ValidateData(Brimeto.Vce.Interfaces.Client.IProject iProject, Interfaces.IExportInputData inputData, out System.Collections.IDictionary errorList, out string confirmMessage)
        {
            confirmMessage = null;
            errorList = null;
            foreach (var item in inputData.Selection)
            {
                if (item is Brimeto.Vce.Coordinates.Point)
                {
                    return Interfaces.ValidationResult.Ok;
                }

                if (item is Brimeto.Vce.Data.Construction.Breakline)
                {
                    return Interfaces.ValidationResult.Ok;
                }

                if (item is Brimeto.Vce.Alignment.Linestring.Linestring)
                {
                    return Interfaces.ValidationResult.Ok;
                }
            }

            // Reached when the selection is empty or holds none of the three accepted types; the
            // export is then refused as fatal with a single "nothing to export" message.
            errorList = new System.Collections.SortedList();
            errorList.Add("", StrongTypedStringTable.NothingToExport);
            return Interfaces.ValidationResult.ExportFatalErrors;
            
        }

        /// <summary>
        /// A new array is built on every read, so callers can't change the features that later
        /// checks use.
        /// </summary>
        public Feature[] LicenseCodes
        {
            get
            {
                var features = new[] { Feature.CYRAREX, Feature.TBCFIELD };
                return features;

            }
        }

        public bool IsLicenseValid()
        {
            // Asks the server whether the license allows the feature list above, passed as a
            // whole.
            return Core.Server.TheServer.CanUseFeature(LicenseCodes);
        }

    }
    
}
