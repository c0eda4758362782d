using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Automation;
using System.Windows.Automation.Peers;

namespace Bentley.DgnPlatform.TextEditor
{
    /**
     This class inherits from RoutedCommand and adds annotation metadata to it.
    */
    internal class EditorRoutedCommand : RoutedCommand
    {
        /**
         This class provides annotation for EditorRoutedCommands
        */
        public class MetaData : DependencyObject
        {
            /// <summary>
            /// Text shown to explain why the command is currently unavailable.
            /// </summary>
            public static readonly DependencyProperty DisabledExplanationProperty  
                = DependencyProperty.Register("DisabledExplanation", typeof(string), typeof(MetaData), new FrameworkPropertyMetadata());
                
            /// <summary>
            /// Text for the command's menu item.
            /// </summary>
            public static readonly DependencyProperty MenuItemTextProperty  
                = DependencyProperty.Register("MenuItemText", typeof(string), typeof(MetaData), new FrameworkPropertyMetadata());

            public MetaData()
            {
            }

            public string DisabledExplanation
            {
                get 
                {
                    return (string)GetValue(DisabledExplanationProperty);
                }
                set 
                {
                    SetValue(DisabledExplanationProperty, value);
                }
            }
            public string MenuItemText
            {
                get 
                {
                    return (string)GetValue(MenuItemTextProperty);
                }
                set 
                {
                    SetValue(MenuItemTextProperty, value);
                }
            }
        };
        
        /// <summary>
        /// Each command gets its own metadata object, created with the command and never replaced.
        /// </summary>
        private MetaData m_metaData = new MetaData();

        public MetaData GetMetaData()
        {
            return m_metaData;
        }

        #region functions : OO

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of command</param>
        /// <param name="ownerType">Type on which Command is registered</param>
        /// <param name="inputGestures">Collection of default input gestures</param>
        public EditorRoutedCommand(string name, Type ownerType, InputGestureCollection inputGestures)
            : base(name, ownerType, inputGestures)
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of command</param>
        /// <param name="ownerType">Type on which Command is registered</param>
        /// <remarks>Empty input gesture collection will be initialized for this command</remarks>
        public EditorRoutedCommand(string name, Type ownerType)
            : base(name, ownerType)
        {
        }

        #endregion // functions : OO
    };
} // namespace Bentley.DgnPlatform.TextEditor
