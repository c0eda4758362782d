using Brimeto.Sdk.UI;
using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Marks a command as belonging to a category.  This will aid in the 
    /// generation of a snap context.
    /// </summary>
    public class SnapCommandAttr : Attribute
    {
        /// <summary>
        /// Stores the category
        /// </summary>
        private SnappingCategory category;
        /// <summary>
        /// Stores the characteristic
        /// </summary>
        private SnappingCharacteristic characteristic;

        /// <summary>
        /// Create the snap command attribute
        /// </summary>
        /// <param name="category"></param>
        /// <param name="characteristic"></param>
        public SnapCommandAttr(SnappingCategory category, SnappingCharacteristic characteristic)
        {
            this.category = category;
            this.characteristic = characteristic;
        }

        /// <summary>
        /// Gets the category
        /// </summary>
        public SnappingCategory Category
        {
            get { return category; }
            set { this.category = value; }
        }

        /// <summary>
        /// Gets the characteristic
        /// </summary>
        public SnappingCharacteristic Characteristic
        {
            get { return characteristic; }
            set { this.characteristic = value; }
        }
    }


    /// <summary>
    /// Marks a command as belonging to a menu section.  This will aid in the 
    /// generation of a snap context.
    /// </summary>
    public class SnapCommandMenuSection : Attribute
    {
        /// <summary>
        /// Stores the section
        /// </summary>
        private SnappingMenuSection section;

        /// <summary>
        /// Create the snap command attribute
        /// </summary>
        /// <param name="section"></param>
        public SnapCommandMenuSection(SnappingMenuSection section)
        {
            this.section = section;
        }

        /// <summary>
        /// Create the snap command attribute
        /// </summary>
        public SnapCommandMenuSection()
        {
            this.section = SnappingMenuSection.GeneralSnapping;
        }

        /// <summary>
        /// Gets the section
        /// </summary>
        public SnappingMenuSection Section
        {
            get { return section; }
            set { this.section = value; }
        }
    }

    /// <summary>
    /// Marks a command as a custom control command.
    /// </summary>
    /// <remarks>
    /// Marking a command as a custom control command sets the command
    /// text to be equal to its class name.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class)]
    public class CustomControlCommandAttribute : Attribute
    {
    }
}
