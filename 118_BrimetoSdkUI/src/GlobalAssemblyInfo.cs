using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

#if DEBUG
[assembly: AssemblyConfiguration("Debug")]
#else
[assembly: AssemblyConfiguration("Release")]
#endif
[assembly: AssemblyProduct("VCE")]

[assembly: NeutralResourcesLanguage("en-US")]

[assembly: AssemblyDefaultAlias("mySDK")]
