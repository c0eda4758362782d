// Host SDK namespaces 027 imports but takes no type from yet. They are declared here, in 027 alone, because in the single
// host stand-in assembly they would hide framework and host types (Math, Constants, Client, Wrapper, ...) from the code
// of other parts under Brimeto.*. An empty namespace emits nothing, so nothing leaves this assembly.
namespace Brimeto.Vce.Constants { }
namespace Brimeto.Vce.Entities { }
namespace Brimeto.Vce.GraphicsEngine { }
namespace Brimeto.Vce.GraphicsEngine.Extensions { }
namespace Brimeto.Vce.Math { }
namespace Brimeto.Vce.Reports { }
namespace Brimeto.Vce.UI.Client { }
namespace Brimeto.Vce.UI.Constants { }
namespace Brimeto.Vce.UI.ConstructionCommands { }
namespace Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager { }
namespace Brimeto.Vce.UI.Wrapper { }
