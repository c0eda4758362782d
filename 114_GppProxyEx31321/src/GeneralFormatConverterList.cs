/*
 * Keeps a list of converters that share one output format, output folder and set of
 * satellite-system flags. AddFile builds each converter from the current shared settings and keeps
 * it only when its input format is recognised. Each setter stores the new value and pushes it to
 * every converter already in the list, so converters added before and after a change end up with
 * the same settings.
 */
using System.Collections.Generic;
using GppProxy_3_1_32_1;

namespace GppProxyEx_3_1_32_1
{
    public class GeneralFormatConverterList : List<GeneralFormatConverter>
    {
        /// <summary>
        /// Returns false and drops the converter when the file type is unknown. The path is not
        /// checked against files already in the list, so a path added twice gets two converters.
        /// </summary>
        public bool AddFile(string inputFilePath)
        {
            var gfc = new GeneralFormatConverter(inputFilePath, outputFormat, OutputFolder, UseGPS, UseGLONASS, UseSBAS, UseGALILEO, UseBEIDOU, UseQZSS, UseIRNSS);

            if (gfc.InputFormat != RawDataType.UNKNOWN)
            {
                Add(gfc);
                return true;
            }

            return false;
        }

        private RawDataType outputFormat = RawDataType.RINEX;
        /// <summary>
        /// Setting this rebuilds every converter's output file list from that converter's own
        /// parsed name fields.
        /// </summary>
        public RawDataType OutputFormat
        {
            get { return outputFormat; }
            set
            {
                outputFormat = value;
                foreach (var item in this) item.OutputFormat = value;
            }
        }

        private string outputFolder = "";
        /// <summary>
        /// The getter returns the stored value, which may be empty, while each converter resolves
        /// an empty folder to its own input folder; setting an empty string re-roots each
        /// converter's outputs there.
        /// </summary>
        public string OutputFolder
        {
            get { return outputFolder; }
            set
            {
                outputFolder = value;
                foreach (var item in this) item.OutputFolder = value;
            }
        }

        /// <summary>
        /// The seven flag properties follow one pattern, and a change takes effect in a converter's
        /// next StartAsync, which passes the flags to the native converter.
        /// </summary>
        private bool useGPS = true;
        public bool UseGPS
        {
            get { return useGPS; }
            set
            {
                useGPS = value;
                foreach (var item in this) item.UseGPS = value;
            }
        }

        private bool useGLONASS = true;
        public bool UseGLONASS
        {
            get { return useGLONASS; }
            set
            {
                useGLONASS = value;
                foreach (var item in this) item.UseGLONASS = value;
            }
        }

        private bool useSBAS = true;
        public bool UseSBAS
        {
            get { return useSBAS; }
            set
            {
                useSBAS = value;
                foreach (var item in this) item.UseSBAS = value;
            }
        }

        private bool useGALILEO = true;
        public bool UseGALILEO
        {
            get { return useGALILEO; }
            set
            {
                useGALILEO = value;
                foreach (var item in this) item.UseGALILEO = value;
            }
        }

        private bool useBEIDOU = true;
        public bool UseBEIDOU
        {
            get { return useBEIDOU; }
            set
            {
                useBEIDOU = value;
                foreach (var item in this) item.UseBEIDOU = value;
            }
        }

        private bool useQZSS = true;
        public bool UseQZSS
        {
            get { return useQZSS; }
            set
            {
                useQZSS = value;
                foreach (var item in this) item.UseQZSS = value;
            }
        }

        private bool useIRNSS = true;
        public bool UseIRNSS
        {
            get { return useIRNSS; }
            set
            {
                useIRNSS = value;
                foreach (var item in this) item.UseIRNSS = value;
            }
        }
    }
}
