using System;
using System.Windows.Input;
using Brimeto.Sdk.UI.Command;
using Brimeto.Vce.Commands;
using Brimeto.Vce.License;
using Feature = Brimeto.Vce.License.Feature;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     Ui Command for Debug
    /// </summary>
    public class DebugUICommand : IUiCommand, ILicense
    {
        private readonly DebugCommand cmd;

        #region Constructors

        /// <param name="cmd">back-end command implementation.</param>
        public DebugUICommand(DebugCommand cmd)
        {
            this.cmd = cmd;
        }

        #endregion Constructors

        #region Event

        /// <summary>
        ///     Occurs when the <see cref="IUiCommandBase.Caption" /> property value changes.
        /// </summary>
        public event EventHandler CaptionChanged;

        /// <summary>
        ///     Occurs when the <see cref="IUiCommand.ImageName" /> property value changes.
        /// </summary>
        public event EventHandler ImageNameChanged;

        /// <summary>
        ///     Occurs when the execution status related to the CanExecute method changes.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        #endregion Event

        #region Ui Command interface implementation

        /// <summary>
        ///     Gets the text to be displayed to the user as a Caption.
        /// </summary>
        public string Caption
        {
            get { return cmd.Key; }
        }

        /// <summary>
        ///     Gets the category the command belongs to.
        /// </summary>
        public string Category
        {
            get { return "Developer Tools"; }
        }

        /// <summary>
        ///     Gets the unique command name.
        /// </summary>
        /// <returns>
        ///     The command name.
        /// </returns>
        public string CommandName
        {
            get { return cmd.Key; }
        }

        /// <summary>
        ///     Gets a value indicating whether the command is hidden or not.
        /// </summary>
        public bool Hidden
        {
            get { return false; }
            set {}
        }

        /// <summary>
        ///     Gets the help topic identifier.
        /// </summary>
        /// <returns>
        ///     The help topic.
        /// </returns>
        public string HelpTopic
        {
            get { return string.Empty; }
        }

        /// <summary>
        ///     Gets the file name of the image representing the command.
        /// </summary>
        /// <returns>
        ///     The image file name.
        /// </returns>
        public string ImageName
        {
            get { return ""; }
        }

        /// <summary>
        ///     Gets the text representing the command when complete caption is not desired but a shorter version of it.
        /// </summary>
        /// <returns>
        ///     Short caption.
        /// </returns>
        public string ShortCaption
        {
            get { return cmd.Key; }
        }

        /// <summary>
        ///     Gets the text used as title for command tool tips.
        /// </summary>
        /// <returns>
        ///     The command tooltip title.
        /// </returns>
        public string ToolTipTitle
        {
            get { return cmd.Key; }
        }

        /// <summary>
        ///     Gets the text used as message for command tool tips.
        /// </summary>
        /// <returns>
        ///     The command tooltip text.
        /// </returns>
        public string ToolTipText
        {
            get { return cmd.Key; }
        }

        /// <summary>
        ///     Gets the description to be displayed on the menus.
        /// </summary>
        /// <returns>
        ///     The description on the menu.
        /// </returns>
        public string DescriptionOnMenu
        {
            get { return cmd.Key; }
        }

        /// <summary>
        ///     Gets the unique key corresponding to the command.
        /// </summary>
        public string Key
        {
            get { return cmd.Key; }
        }

        /// <summary>
        ///     Gets an array of license codes.
        /// </summary>
        public Feature[] LicenseCodes
        {
            get { return new[] {Feature.F_CORESURVEY}; }
        }

        Feature[] ILicense.LicenseCodes
        {
            get { return new[] {Feature.F_CORESURVEY}; }
        }

        /// <summary>
        ///     Returns a value if the command can execute with current selections.
        /// </summary>
        /// <param name="parameter">
        ///     UI command parameter.
        /// </param>
        /// <returns>
        ///     <see langword="true" /> if the command can execute; <see langword="false" /> otherwise.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            return cmd.CanExecute(parameter);
        }

        /// <summary>
        ///     Executes this Ui command.
        /// </summary>
        /// <param name="parameter">
        ///     UI command parameter.
        /// </param>
        public void Execute(object parameter)
        {
            cmd.Execute(parameter);
        }

        /// <summary>
        ///     Determines if license is valid.
        /// </summary>
        /// <returns>Returns true if license is valid, false otherwise.</returns>
        public bool IsLicenseValid()
        {
            return true;
        }
        #endregion Ui Command interface implementation
    }
}
