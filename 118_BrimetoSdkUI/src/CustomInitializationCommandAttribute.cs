using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Used to decorate a CommandControlBasic derived class that we wish to present its own CustomControlInitialization during initialization
    /// </summary>
    public class CustomInitializationCommandAttribute : Attribute
    {
    }
}
