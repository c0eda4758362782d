/*
 * Declares string-keyed dictionary types for feature definitions, attribute definitions,
 * dictionary items and string-to-string menu cross-references, plus a container that creates one
 * empty instance of each.
 */
namespace Brimeto.Vce.Data.SSF
{
    using System.Collections.Generic;
    using Dalrofen.Common.Symphony;
    using Brimeto.Vce.Interfaces.FeatureDefinitions;

    internal class FeatureReference : Dictionary<string, IFeatureDefinition> { }

    internal class AttributeReference : Dictionary<string, IAttributeDefinition> { }

    internal class MenuItemReference : Dictionary<string, DictionaryItem> { }

    internal class MenuItemXRef : Dictionary<string, string> { }

    internal class SsfSchemaMappingsClass
    {
        #region Properties
        public FeatureReference   FeatureReference { get; private set; }

        public AttributeReference AttributeReference { get; private set; }

        public MenuItemReference  MenuItemReference { get; private set; }

        public MenuItemXRef       MenuItemXRef { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// All four maps are created here, and their setters are private, so callers can fill them
        /// but cannot replace them.
        /// </summary>
        public SsfSchemaMappingsClass()
        {
            FeatureReference   = new FeatureReference();
            AttributeReference = new AttributeReference();
            MenuItemReference  = new MenuItemReference();
            MenuItemXRef       = new MenuItemXRef();
        }
        #endregion
    }
}
