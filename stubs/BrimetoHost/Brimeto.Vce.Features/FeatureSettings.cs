// Stand-in for Brimeto.Vce.Features.FeatureSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Features
{
    /// <summary>The project's feature coding settings: the feature definitions in use, if any.</summary>
    public class FeatureSettings : EntityBase, Brimeto.Sdk.Interfaces.IFeatureSettings
    {
        public FeatureSettings(uint serialNumber) : base(serialNumber) { }
        public object FeatureDefinitionBlock { get; set; }

        /// <summary>The project's feature codes.</summary>
        public FeatureCodeManager FeatureCodeManager { get; } = new FeatureCodeManager();

        /// <summary>The feature library file the definitions come from.</summary>
        public string FxlFilePath { get; set; }

        /// <summary>The stand-in keeps no line or polygon features, so it has no feature manager.</summary>
        Brimeto.Sdk.Interfaces.IFeatureManager Brimeto.Sdk.Interfaces.IFeatureSettings.FeatureManager => null;

        Brimeto.Vce.Interfaces.FeatureDefinitions.FeatureDefinitionBlock Brimeto.Sdk.Interfaces.IFeatureSettings.FeatureDefinitionBlock
            => FeatureDefinitionBlock as Brimeto.Vce.Interfaces.FeatureDefinitions.FeatureDefinitionBlock;

        public event EventHandler DefinitionsChanged;

        /// <summary>Tells the listeners that the feature definitions changed.</summary>
        public void OnDefinitionsChanged() => DefinitionsChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The project's feature definition blocks (libraries).</summary>
        public FeatureDefinitionBlockContainer FeatureDefinitionBlockContainer { get; } = new FeatureDefinitionBlockContainer();
    }
}
