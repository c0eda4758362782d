/*
 * Toggle command tool fake whose checked state raises OnValueChangedAction whenever it actually
 * changes.
 */
namespace Brimeto.Sdk.UI.Testing
{
    using System;

    public class CommandToolStateButtonFake : CommandToolFake, ICommandToolStateButton
    {
        private Boolean m_IsChecked;

        public CommandToolStateButtonFake( String key, String caption )
            : base( key, caption )
        {
        }

        public Action OnClicked { get; set; }

        public Boolean IsChecked
        {
            get => this.m_IsChecked;
            set
            {
                // Setting the same value again returns early, so false, true, true raises the
                // callback once.
                if ( value == this.m_IsChecked )
                {          
                    return;
                }

                this.m_IsChecked = value;
                this.OnValueChangedAction?.Invoke();
            }
        }

        public Action OnValueChangedAction { get; set; }
    }
}
