// Stand-in for Brimeto.Sdk.Interfaces.IFeatureSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>A project's feature settings.</summary>
    public interface IFeatureSettings
    {
        IFeatureManager FeatureManager { get; }
            /// <summary>The feature library file the definitions come from.</summary>
        string FxlFilePath { get; }
        FeatureDefinitionBlock FeatureDefinitionBlock { get; }
        event EventHandler DefinitionsChanged;
}
}
