using ReactiveUI;
using System.ComponentModel;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    public class CheckedListBoxItemViewModel : ReactiveObject
    {
        private uint entitySerialNumber;
        /// <summary>
        /// The entity serial number that this item correlates to.
        /// </summary>
        public uint EntitySerialNumber 
        { 
            get { return entitySerialNumber; }
            set { this.RaiseAndSetIfChanged(ref entitySerialNumber, value); }
        }

        private IEntityWrapper entityWrapper;

        /// <summary>
        /// The entity that this item correlates to.
        /// </summary>
        public IEntityWrapper EntityWrapper
        {
            get { return entityWrapper; }
            set { this.RaiseAndSetIfChanged(ref entityWrapper, value); }
        }

        private IRasterBitmap entityIcon;

        /// <summary>
        /// The display icon of the entity in the control.
        /// </summary>
        public IRasterBitmap EntityIcon
        {
            get { return entityIcon; }
            set { this.RaiseAndSetIfChanged(ref entityIcon, value); }
        }

        private bool isChecked;

        /// <summary>
        /// True if the checkbox next to the entity is checked.
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set { this.RaiseAndSetIfChanged(ref isChecked, value); }
        }

        private string description;

        /// <summary>
        /// The text to display beside the checkbox that describes the entity.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { this.RaiseAndSetIfChanged(ref description, value); }
        }
    }
}
