/*
 * Serves as an abstract base for commands and adds PDF help to CommandBase. The constructor builds
 * one VCEPDFHelp object and copies the file path, page number and named destination into it from
 * virtual properties that subclasses can override. CustomHelpShower exposes that same object
 * through ICustomizedShowHelp.
 */
namespace GARTEBEX.UI.Commands
{
    using System.CodeDom.Compiler;
    using Infragistics.Win.UltraWinToolbars;
    using Microsoft.CSharp;
    using Brimeto.DiskIO;
    using Brimeto.Sdk;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.UI.BaseCommands;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Interfaces;
    using Brimeto.Vce.UI.UIManager;
    using Brimeto.Vce;

    public abstract class CommandBaseJapan : CommandBase, ICustomizedShowHelp
    {
        private VCEPDFHelp m_VceHtmlHelp;
        private string m_helpFileName = null;
        private readonly int m_PageNumber = -1;
        private readonly string m_NamedDestinationStr;

        public override abstract string Caption { get; }
        public override abstract string Category { get; }
        public override abstract string CommandName { get; }
        public override abstract IRasterBitmap ImageSmall { get; }
        public override abstract string Key { get; }
        public override abstract void Execute(params object[] Parameters);
        public override abstract void UpdateTool(ToolBase Tool, UIProject CurrentProject);

        public CommandBaseJapan() 
            : base()
        {
            // The virtual properties are read inside the base constructor, so overrides run before
            // the subclass constructor body and must not rely on state it sets; the help object
            // keeps these values and does not reread them later.
            m_VceHtmlHelp = new VCEPDFHelp();
            m_VceHtmlHelp.FilePath = this.PdfFilePath;
            m_VceHtmlHelp.PageNumber = this.PageNumber;
            m_VceHtmlHelp.NamedDestination = this.NamedDestination;
        }

        protected virtual string PdfFileName
        {
            get
            {
                return "";
            }
        }

        protected virtual string PdfFilePath
        {
            get
            {
                // The path found by SearchPath.FindFile is cached in m_helpFileName, so a later
                // call skips the search; if the search returns null, it runs again on the next
                // call.
                if (m_helpFileName == null)
                {
                    string PdfFileName = this.PdfFileName;
                    if (!string.IsNullOrEmpty(PdfFileName))
                    {
                        m_helpFileName = SearchPath.FindFile(PdfFileName);
                    }
                    else
                    {
                        // An empty or null file name returns null without caching anything, which
                        // is what the base PdfFileName of "" gives.
                        return null;
                    }
                }
                return m_helpFileName;
            }
        }

        protected virtual string NamedDestination
        {
            get
            {
                return m_NamedDestinationStr;
            }
        }
        protected virtual int PageNumber
        {
            get
            {
                // The base returns -1, the readonly initial value, unless a subclass overrides it.
                return m_PageNumber;
            }
        }

        /// 「追加コマンドのヘルプ対応」への対応で追加したプロパティ
        public IShowHelp CustomHelpShower
        {
            // This returns the one help object created in the constructor, so every caller shares
            // it.
            get { return this.m_VceHtmlHelp; }
        }
    }
}
