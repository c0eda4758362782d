/*
 * Plugs a text exporter for the Alignments group into the host's export framework. ValidateData
 * allows the export only when the selection holds at least one Point, Breakline or Linestring.
 * Export then creates a KofWriter and passes it the project, the input data and the target file
 * name. Licensing is checked through the server with two feature codes, and the Progress event
 * keeps its subscribers in one combined delegate guarded by a lock.
 */
using System;
using System.Collections;

using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Controls.Services;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Construction;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Grid;
using Brimeto.Vce.Grid.Data;
using Brimeto.Vce.Services;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.License;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.KOF
{
    [Brimeto.Vce.Data.Interfaces.ExportAtttribute]
    [Guid("40279680-8980-4F7C-BAED-F5BEDA41F972")]
    public class KofExporter : Brimeto.Vce.Data.Interfaces.IExporter, ILicense
    {
        #region IExporter Members

        /// <summary>
        /// Combined delegate of all Progress subscribers; it is null when there are none.
        /// </summary>
        private ProgressEventHandler _progressEventHandler = null;

        public string DefaultFileExtension
        {
            get { return b.j("", 57710); }
        }

        public string Description
        {
            get { return StringTable.ExporterDescription; }
        }

        public void Export(Brimeto.Vce.Interfaces.Client.IProject iProject, IExportInputData inputData, string fileName)
        {
                KofWriter kof = new KofWriter();
                // The cast goes through object so it compiles whatever the interface type is, and
                // at run time a project that is not a Components.Project throws
                // InvalidCastException. A new KofWriter is made for each export, so no writer
                // state carries over between calls.
                kof.WriteFile((Brimeto.Vce.Core.Components.Project)(object)iProject, inputData, fileName);
        }


        public Brimeto.Vce.Data.Interfaces.FileType ExportType
        {
            get { return Brimeto.Vce.Data.Interfaces.FileType.TEXT; }
        }

        public ExporterGroup Group
        {
            get
            {
                return Brimeto.Vce.Data.Interfaces.ExporterGroup.Alignments;
            }
        }


        public string ProblemDescription
        {
            get { return null;}
        }

        public event ProgressEventHandler Progress
        {
            add 
            {
                // The lock makes the read, combine and write a single step, so two threads
                // subscribing at once cannot drop a handler; Delegate.Combine with a null field
                // simply returns value.
                lock ( this )
                {
                    _progressEventHandler = (ProgressEventHandler)
                        Delegate.Combine( _progressEventHandler, value );
                }
            }
            remove
            {
                lock ( this )
                {
                    // Removing the last handler leaves the field null, and removing one that was
                    // never added leaves it unchanged.
                    _progressEventHandler = (ProgressEventHandler)
                        Delegate.Remove( _progressEventHandler, value );
                }
            }		
        }

        public Brimeto.Vce.Data.Interfaces.IExporterSettings Settings
        {
            get
            {
                // There are no settings: reads return null and assigned values are discarded.
                return null;
            }
            set
            {
            }
        }

        public Brimeto.Vce.Data.Interfaces.ValidationResult ValidateData(Brimeto.Vce.Interfaces.Client.IProject iProject, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
        {
            confirmMessage = null;
            errorList = null;
            // The first selected item that is a Point, Breakline or Linestring ends the scan with
            // Yes and leaves errorList and confirmMessage null. An empty selection, or one holding
            // only other kinds, falls through to Error.
            foreach ( ISnapIn snapIn in inputData.Selection )
            {
                if ( snapIn is Point )
                {
                    return Brimeto.Vce.Data.Interfaces.ValidationResult.Yes;
                }
                if ( snapIn is Breakline )
                {
                    return Brimeto.Vce.Data.Interfaces.ValidationResult.Yes;
                }
                if ( snapIn is Linestring )
                {
                    return Brimeto.Vce.Data.Interfaces.ValidationResult.Yes;
                }
            }
            // The error list is created only on failure and holds a single entry whose message is
            // StringTable.NothingToExport.
            errorList = new System.Collections.SortedList();
            errorList.Add( b.j("", 59655), StringTable.NothingToExport );
            return Brimeto.Vce.Data.Interfaces.ValidationResult.Error;
        }
        #endregion

        #region ILicense Members

        public Feature[] LicenseCodes
        {
            get
            {
                // A new array is built on each call and holds both feature codes.
                Feature[] mLicenses = new Feature[2];
                mLicenses[0] = Feature.Construction;
                mLicenses[1] = Feature.KofExporter;
                return mLicenses;
            }
        }

        public bool IsLicenseValid()
        {
            // Both codes go to the server's CanUseFeature; the cast throws InvalidCastException if
            // Core.Server.TheServer does not implement ILicenseServer.
            return ( (ILicenseServer) Core.Server.TheServer ).CanUseFeature( LicenseCodes );
        }

        #endregion
    }  // end of KofExporter class
}  //end of  Brimeto.Vce.Data.KOF
