using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Automation;
using System.Windows.Automation.Peers;

namespace Bentley.DgnPlatform.TextEditor
{
    /**
     This class inherits from RoutedCommand and adds annotation metadata and an insert/make/edit mode to it.
    */
    internal class InsertMakeEditRoutedCommand : RoutedCommand
    {
        /// <summary>
        /// Created by both constructors, so it is never null after construction.
        /// </summary>
        private MetaData m_metaData;
        private Mode m_mode;
        
        /**
         This enum declares whether the parent ToolSettings context is currently in create or edit mode.
        */
        public enum Mode
        {
            /// <summary>
            /// Every command starts in Insert mode until SetMode changes it.
            /// </summary>
            Insert,
            Make,
            Edit,
        };
        
        /**
         This class provides annotation for InsertMakeEditRoutedCommands
        */
        public class MetaData : DependencyObject
        {
            /// <summary>
            /// The display name, set from the command name when the command is constructed.
            /// </summary>
            public static readonly DependencyProperty EffectiveNameProperty  
                = DependencyProperty.Register("EffectiveName", typeof(string), typeof(MetaData), new FrameworkPropertyMetadata());
                
            public static readonly DependencyProperty MenuItemToolTipTextProperty  
               = DependencyProperty.Register("MenuItemToolTipText", typeof(string), typeof(MetaData), new FrameworkPropertyMetadata());

            /// <summary>
            /// The effective name starts as the command name but can be reassigned afterwards.
            /// </summary>
            public MetaData(string effectiveName)
            {
                EffectiveName = effectiveName;
            }
            
            public string EffectiveName
            {
                get 
                {
                    return (string)GetValue(EffectiveNameProperty);
                }
                set 
                {
                    SetValue(EffectiveNameProperty, value);
                }
            }
            public string MenuItemToolTipText
            {
                get 
                {
                    return (string)GetValue(MenuItemToolTipTextProperty);
                }
                set 
                {
                    SetValue(MenuItemToolTipTextProperty, value);
                }
            }
        };
        
        public MetaData GetMetaData()
        {
            return m_metaData;
        }
        
        public Mode GetMode()
        {
            return m_mode;
        }

        public void SetMode(Mode value)
        {
            m_mode = value;
        }
        #region functions : OO

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of command</param>
        /// <param name="ownerType">Type on which Command is registered</param>
        /// <param name="inputGestures">Collection of default input gestures</param>
        public InsertMakeEditRoutedCommand(string name, Type ownerType, InputGestureCollection inputGestures)
            : base(name, ownerType, inputGestures)
        {
            // The metadata takes its starting name from the routed command's name.
            m_metaData = new MetaData (name);
            m_mode = Mode.Insert;
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of command</param>
        /// <param name="ownerType">Type on which Command is registered</param>
        /// <remarks>Empty input gesture collection will be initialized for this command</remarks>
        public InsertMakeEditRoutedCommand(string name, Type ownerType)
            : base(name, ownerType)
        {
            m_metaData = new MetaData (name);
            m_mode = Mode.Insert;
        }

        #endregion // functions : OO
    };
} // namespace Bentley.DgnPlatform.TextEditor
