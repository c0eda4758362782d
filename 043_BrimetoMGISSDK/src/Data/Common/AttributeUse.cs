using System;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>
    /// Hidden is zero, so an uninitialised use means the attribute is not shown. Only Required
    /// demands a value; every other member lets the attribute be empty.
    /// </summary>
    public enum AttributeUse
    {
        /// <summary>
        /// This attribute is not displayed on any data collection form controls.
        /// 
        /// Attribute may have a value.
        /// </summary>
        Hidden = 0,

        /// <summary>
        /// The operator may edit the attribute value to override the default value. This Attribute will be editable if there is no expression.
        /// 
        /// Attribute may have a value.
        /// </summary>
        Editable = 1,

        /// <summary>
        /// The operator must enter a value. A required attribute (one having an empty or invalid value) will be highlighted with a different background or border color by default.
        /// 
        /// Attribute must have a value.
        /// </summary>
        Required = 2,

        /// <summary>
        /// The operator may view the attribute value but cannot edit it.
        /// 
        /// Attribute may have a value.
        /// </summary>
        Read_Only = 3,

        /// <summary>
        /// Collapsed has no description here; its effect is decided by the code that reads it.
        /// </summary>
        Collapsed = 4
    };
}
