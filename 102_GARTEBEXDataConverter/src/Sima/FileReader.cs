/*
 * Imports a file with a .sim extension by driving a Control object line by line and returning its
 * RawDataBlock. Along the way it reports percentage progress through an optional callback and
 * sends log messages to an optional import-information sink. Set Progress and ImportInformation
 * before calling Import. The path given to the constructor is the one registered with
 * ImportInformation when that property is first assigned. Import opens the Control, loops GetNext
 * and Process until input runs out, calls PostProcess and then Close, and logs how many lines were
 * read.
 */
using System;
using System.IO;
using System.Diagnostics;
namespace GARTEBEX.Data.Converter.Sima
{
    public class FileReader
    {
        /// <summary>
        /// Forwards a percentage to the Progress callback and does nothing while no callback has
        /// been set.
        /// </summary>
        internal void SetProgressBar(int a)
        {
            if (m_Progress != null)
            {
                m_Progress(a);
            }
        }

        public delegate void SetProgress(int nPercent);
        /// <summary>
        /// Write-only; assigning null turns progress reporting off again.
        /// </summary>
        public SetProgress Progress
        {
            set { m_Progress = value; }
        }

        private SetProgress m_Progress = null;
        private readonly Brimeto.Vce.Core.Components.Project m_Project;
        private string sFile ="";
        private Brimeto.Sdk.UserInterfaces.IImportInformation m_ImportInformation = null;
        /// <summary>
        /// The setter keeps only the first non-null value and ignores null and any later value. On
        /// that first assignment it registers the current sFile, so the path should already have
        /// come through the constructor.
        /// </summary>
        public Brimeto.Sdk.UserInterfaces.IImportInformation ImportInformation
        {
            get
            {
                return this.m_ImportInformation;
            }
            set
            {
                if (value != null)
                {
                    if (this.m_ImportInformation == null)
                    {
                        this.m_ImportInformation = value;
                        m_ImportInformation.AddFile(sFile);
                    }
                }
            }
        }

        /// <summary>
        /// Messages are silently dropped while no ImportInformation has been assigned.
        /// </summary>
        public void AddReportMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType mType, string msg, uint serialNumber)
        {
            if (m_ImportInformation == null)
            {
                return;
            }
            m_ImportInformation.AddMessage(mType, msg, serialNumber);
        }

        public FileReader(Brimeto.Vce.Core.Components.Project project)
        {
            m_Project = project;
        }

        public FileReader(Brimeto.Vce.Core.Components.Project project, string sFile)
        {
            m_Project = project;
            this.sFile = sFile;
        }

        //TheProject プロパティー(唯読)

        public Brimeto.Vce.Core.Components.Project TheProject
        {
            get { return m_Project; }
        }
        /// <summary>
        /// The extension match is case-insensitive, so "DATA.SIM" qualifies. Returns the display
        /// string on a match and null otherwise.
        /// </summary>
        public static string CanImport(string sFile)
        {
            if (Path.GetExtension(sFile).ToLower() != ".sim")
            {
                return null;
            }
            return AssemblyContext.GetResourceString("FileReader.SimaFileString", false);
        }


        public Brimeto.Vce.Data.Interfaces.IImportedFile Import(string sFile)
        {
            // Overwrites the constructor path, but ImportInformation keeps whichever path it
            // registered when first assigned.
            this.sFile = sFile;

            int count = 0;
            Control cmd = null; FileInfo fi = null;
            try
            {
                cmd = new Control(this, sFile);
                fi = new FileInfo(sFile);
            }
            catch
            {
                cmd = null; fi = null;
                throw;
            }
            if (cmd == null || fi == null)
            {
                return null;
            }
            // When Open fails, Import returns null without calling Close.
            if (!cmd.Open())
            {
                return null;
            }
            long len = fi.Length;
            // The progress threshold steps by one five-hundredth of the file size, which limits
            // updates to roughly 500. For example, a 1000-byte file gives steps of 2 bytes.
            double rate = (double)len / 500.0;
            double readByte = 0.0;
            double totalReadByte = 0.0;
            double nextProgress = 0.0;
            while (cmd.GetNext())
            {
                cmd.Process();
                // Adds only the bytes consumed by this line, so readByte tracks cmd.Bytes
                // cumulatively.
                readByte += cmd.Bytes - totalReadByte;
                if (readByte > nextProgress)
                {
                    // The threshold advances one step per report. After a large jump in bytes
                    // read, a report therefore follows on each later line until the threshold
                    // catches up.
                    nextProgress += rate;
                    SetProgressBar((int)(readByte / len * 100.0));
                }
                totalReadByte = cmd.Bytes;
            }
            // PostProcess has to run after the last line and before Close.
            cmd.PostProcess();

            try
            {
                cmd.Close();
            }
            catch
            {
                throw;
            }
            AddReportMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Log, string.Format(AssemblyContext.GetResourceString("FileReader.FData99_1"), cmd.LinesRead), 0);
            AddReportMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Log, string.Format(AssemblyContext.GetResourceString("FileReader.FData00_1"), count), 0);

            return cmd.RawDataBlock;
        }

    }
}
