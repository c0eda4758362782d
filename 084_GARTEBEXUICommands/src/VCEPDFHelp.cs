namespace GARTEBEX.UI.Commands
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Brimeto.Vce.UI.Controls;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// HELP for VCE
    /// </summary>
    public class VCEPDFHelp : IShowHelp
    {
        #region Member Private Constant

        private const string key_PDF = ".pdf";
        private const string key_Adobe = "HKEY_CLASSES_ROOT\\Software\\Adobe\\Acrobat\\Exe";

        #endregion // Member Private Constant

        /// <summary>
        /// Set file path
        /// </summary>
        private string _FilePath = null;

        /// <summary>
        /// Gets or sets the file path.
        /// This is the path to VCE HELP file
        /// </summary>
        /// <value>The file path.</value>
        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        } // FilePath property


        /// <summary>
        /// Set page number
        /// </summary>
        int _pageNumber = -1;

        /// <summary>
        /// Gets or sets the page number.
        /// </summary>
        /// <value>The page number.</value>
        public int PageNumber
        {
            get { return _pageNumber; }
            set { _pageNumber = value; }
        } // PageNumber property


        private string _NamedDestination = null;
        /// <summary>
        /// Gets or sets the named destination.
        /// </summary>
        /// <value>The named destination.</value>
        public string NamedDestination
        {
            get { return _NamedDestination; }
            set { _NamedDestination = value; }
        } // NamedDestination property


        /// <summary>
        /// Gets a value indicating whether this instance can show help.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can show help; otherwise, <c>false</c>.
        /// </value>
        public bool CanShowHelp
        {
            get
            {
                if (!string.IsNullOrEmpty(FilePath)
                        && File.Exists(FilePath))
                {
                    return Path.GetExtension(FilePath).ToLower().Equals(key_PDF);
                }

                return false;
            }
        } // CanShowHelp property


        /// <summary>
        /// Shows the help.
        /// </summary>
        /// <param name="nameSpace">The help Namespace.</param>
        /// <param name="nav">The navigation mode.</param>
        /// <param name="keyword">The help keyword.</param>
        public void ShowHelp(string nameSpace, HelpNavigator nav, string keyword)
        {
            string fileName = null;
            bool ShowRegistryError = false;

            try
            {

                if (!CanShowHelp)
                {
                    ShowPDFError();
                    return;
                }

                fileName = (string)Microsoft.Win32.Registry.GetValue(key_Adobe, string.Empty, string.Empty);
                ShowRegistryError = (string.IsNullOrEmpty(fileName));

                Process helpProcess = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();

                if (!string.IsNullOrEmpty(NamedDestination))
                {
                    ShowNamedDestinationHelp(startInfo);
                }
                else if (PageNumber > 0)
                {
                    ShowPDFHelp(startInfo);
                }
                else if (!ShowRegistryError)
                {
                    ShowFileHelp(startInfo);
                }

                helpProcess.StartInfo = startInfo;

                if (!ShowRegistryError)
                {
                    startInfo.UseShellExecute = false;
                    startInfo.FileName = fileName;
                }
                else
                {
                    startInfo.UseShellExecute = true;
                    startInfo.FileName = FilePath;
                }

                helpProcess.Start();
            }
            catch (Exception)
            {
                ShowPDFError();
            }
        } // ShowHelp method


        /// <summary>
        /// Show PDF error
        /// </summary>
        private void ShowPDFError()
        {
            Brimeto.Vce.UI.Controls.VceMessageBox.ShowWarning(StrongTypedStringTable.VCEPDFHelp_PDFHelpError);
        } // ShowPDFError method


        /// <summary>
        /// Show PDF help
        /// </summary>
        /// <param name="startInfo">start Info</param>
        private void ShowPDFHelp(ProcessStartInfo startInfo)
        {
            startInfo.Arguments = "/A /P=" + PageNumber.ToString();
            ShowFileHelp(startInfo);

        } // ShowPDFHelp method


        /// <summary>
        /// Show named destination help
        /// </summary>
        /// <param name="startInfo">start Info</param>
        private void ShowNamedDestinationHelp(ProcessStartInfo startInfo)
        {
            startInfo.Arguments = "/A nameddest=" + this.NamedDestination.Replace("\"", string.Empty);
            ShowFileHelp(startInfo);
        } // ShowNamedDestinationHelp()


        /// <summary>
        /// Show file help
        /// </summary>
        /// <param name="startInfo">start Info</param>
        private void ShowFileHelp(ProcessStartInfo startInfo)
        {
            string Arg1 = string.IsNullOrEmpty(startInfo.Arguments) ? "" : startInfo.Arguments;

            Arg1 += " \"" + this.FilePath + "\"";
            startInfo.Arguments = Arg1;
        } // ShowFileHelp method

    } // VCEPDFHelp class


} // GARTEBEX.UI.Commands namespace
