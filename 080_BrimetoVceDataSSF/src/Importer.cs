using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.ReceiverRaw;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Features;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Core;
using Brimeto.Vce.License;

namespace Brimeto.Vce.Data.SSF
{
    [ImportAttribute]
    [Guid("A816D394-44C8-4532-A5A5-90918688349C")]
    public sealed class Importer : IImporter, IImporterSupport, IImporterSupport2, IImporterHasRelatedFiles, IImportInvocationInformation, ILicense
    {
        #region Private Members

        private static SsfSchemaMappingsClass ssfSchemaMappings;

        private List<string> relatedFiles;

        #endregion Private Members

        #region IImporter Implementors

        internal static SsfSchemaMappingsClass SsfSchemaMappings
        {
            get => ssfSchemaMappings;
            set => ssfSchemaMappings = value;
        }

        /// <summary>
        /// Import method.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="iProject"></param>
        /// <returns></returns>
        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            RawDataBlock raw;
            try
            {
                importInformation.AddFile(fileName);

                using (var reader = new SsfFeatureDefinitionReader(fileName))
                {
                    var project = (Project)iProject;

                    //read feature definitions
                    var featureSettings = (Brimeto.Vce.Features.FeatureSettings)project.Concordance[ConcordanceCategories.Features];
                    var libraryBlock = featureSettings.FeatureDefinitionBlockContainer.Add();
                    libraryBlock.Description = string.Format(Resources.ImportedFromX, fileName);

                    //Make it the current feature definition block
                    featureSettings.FeatureDefinitionBlock = libraryBlock;

                    needRecomputeProject = false;

                    var featureDefinitions = reader.ReadDataDictionary(importInformation);
                    var dictionaryProcessor = new FeatureDefinitionProcessor();

                    SsfSchemaMappings = new SsfSchemaMappingsClass
                    {
                    }; // initialize the static class

                    dictionaryProcessor.ConvertFeatures(project, libraryBlock, featureDefinitions.ToArray());

                    //try to create and read the raw data block
                    if (System.IO.Path.GetExtension(fileName).ToLower() != ".ssf")
                    {
                        raw = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
                        raw.FileProperties.FullName = fileName; 
                    }
                    else
                    {
                        try
                        {
                            var rawImportSettings = new RRDImportSettings();
                            rawImportSettings.ForceKinematic = true;
                            using (var rawReader = new FileReader(fileName, project, SetProgress, rawImportSettings))
                            {
                                var gnssrawDataBlock = rawReader.Read();
                                gnssrawDataBlock.SurveyMode = SurveyMode.Visual;
                                gnssrawDataBlock.PPResultsShouldBeDithered = reader.AllowCentimeterPostprocessing == false;
                                raw = gnssrawDataBlock;
                            }
                        }
                        catch (System.Exception)
                        {
                            // Create the RawDataBlock to receive the values.
                            raw = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
                            raw.FileProperties.FullName = fileName;
                        }
                    }

                    // retrieve now the Features
                    var featRetrieving = new SsfFeatureReader(project, libraryBlock, raw, fileName, importInformation);
                    featRetrieving.Read(importInformation);

                    relatedFiles = new List<string>(featRetrieving.RelatedFiles);
                }
            }
            catch (Exception ex)
            {
                throw new ImportException(ex.Message, ex);
            }


            var ph = Progress;
            if (ph == null)
            {
                return raw;
            }

            ph(this, new ProgressEventArgs());

            return raw;
        }

        private int oldPercentage = -1;
        private ProgressEventArgs progressEventArgs = new ProgressEventArgs();

        private void SetProgress(int percentage)
        {
            if (oldPercentage == percentage)
            {
                return;
            }

            this.progressEventArgs.ProgressPercentage = percentage;

            if (Progress != null)
            {
                Progress(this, progressEventArgs);
            }

            oldPercentage = percentage;
        }

        /// <summary>
        /// Can Import method.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="iProject"></param>
        /// <returns></returns>
        public bool CanImport(string fileName, IProject iProject, string typeDescription, bool fileExtensionMustMatch = true) => CanImport(fileName, iProject);

        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject, string typeDescription)
            => Import(fileName, iProject, importInformation, iImportDlgs, out needRecomputeProject);

        public bool CanImport(string fileName, IProject iProject)
        {
            var extension = Path.GetExtension(fileName);

            // returns false if the extension is not valid
            if (extension.ToLower() != ".ssf" && extension.ToLower() != ".csv")
            {
                return false;
            }

            return true;
        }

        public object Settings { get; set; }

        /// <summary>
        /// Friendly one-line description of this importer.
        /// </summary>
        public string Description => Resources.SsfImporter_Description;

        /// <summary>
        /// Not settable.
        /// </summary>
        public string ResultSummary => null;

        /// <summary>
        /// This importer must come near the end.
        /// </summary>
        public uint Rank => 0;

        /// <summary>
        /// Important, since it is shown to the user in the case importer can't determine the file type.
        /// </summary>
        public string ImportTypeDescriptionFoundDuringCanImport => Description;

        /// <summary>
        /// The event signature is described by ProgressEventHandler.
        /// </summary>
        public event ProgressEventHandler Progress;

        #endregion

        #region IImporterSupport Implementors

        /// <summary>
        /// This implementation provides an empty array.
        /// </summary>
        /// <returns></returns>
        public string[] GetBeforeImportFiles()
        {
            return new string[0];
        }

        /// <summary>
        /// This implementation provides an empty array.
        /// </summary>
        /// <returns></returns>
        public string[] GetAfterImportFiles()
        {
            return new string[0];
        }

        /// <summary>
        /// This implementation provides an empty array.
        /// </summary>
        /// <returns></returns>
        public string[] FileExtensions()
        {
            return new string[0];
        }

        /// <summary>
        /// See IImporterHost for additional information.
        /// </summary>
        public IImporterHost Host { get; set; }

        /// <summary>
        /// Currently UseSubFolder is True for this importer.
        /// </summary>
        public bool UseSubfolder => true;

        #endregion

        #region IImporterHasRelatedFiles Implementors

        public string[] GetRelatedFiles()
        {
            if (relatedFiles == null)
            {
                return new string[0];
            }

            string[] result = new string[relatedFiles.Count];
            relatedFiles.CopyTo(result, 0);
            return result;
        }

        #endregion


        #region IImportInvocationInformation Members

        /// <summary>
        /// True if this is "normal" import rather than revert file support.
        /// </summary>
        public bool NormalImport { get; set; }

        /// <summary>
        /// If this importer was invoked to support revert, this property
        /// returns the information for the file that made this happen.
        /// </summary>
        public IImportedFile Originator { get; set; }

        /// <summary>
        /// If this importer was invoked to support revert, this property
        /// returns the file details of the file that made this happen.
        /// </summary>
        public string OriginatorName { get; set; }

        public Brimeto.Vce.License.Feature[] LicenseCodes => new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.VCE4L_Import };

        public bool IsLicenseValid() => Server.TheServer.CanUseFeature(LicenseCodes);
        #endregion
    }
}
