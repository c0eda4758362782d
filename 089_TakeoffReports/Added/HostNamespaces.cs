// Host SDK namespaces 089 imports but takes no type from yet. They are declared here, in 089 alone, because in the single
// host stand-in assembly they would hide framework and host types (Console, Control, Constants, Server, ...) from
// the code of other parts under Brimeto.*. An empty namespace emits nothing, so nothing leaves this assembly.
namespace Brimeto.Construction.Quantities { }
namespace Brimeto.Construction.Quantities.Data { }
namespace Brimeto.Model.AlignmentModel { }
namespace Brimeto.Vce.Application.UIData { }
namespace Brimeto.Vce.Console { }

namespace Brimeto.Vce.Control.Commands { }
namespace Brimeto.Vce.Control.Controller { }
namespace Brimeto.Vce.Control.Edit { }
namespace Brimeto.Vce.Control.Edit.Command { }
namespace Brimeto.Vce.Control.View { }
namespace Brimeto.Vce.Conversions.Units { }
namespace Brimeto.Vce.Data.Core.Entities { }
namespace Brimeto.Vce.Data.Core.LandXML { }
namespace Brimeto.Vce.Data.ForeignCad { }
namespace Brimeto.Vce.Import { }
namespace Brimeto.Vce.Import.LandXML { }
namespace Brimeto.Vce.RawData.Surface { }
namespace Brimeto.Vce.ReportEngine.Extensions { }
namespace Brimeto.Vce.ReportEngine.ViewModels { }
namespace Brimeto.Vce.Reports.Reports.CustomerQuantities { }
namespace Brimeto.Vce.Server { }
namespace Brimeto.Vce.Services.Feature { }
namespace Brimeto.Vce.Services.Utilities { }
namespace Brimeto.Vce.Services.Workspace { }
namespace Brimeto.Vce.Support.Collections { }
namespace Brimeto.Vce.Types.Common { }
namespace Brimeto.Vce.UI.Reports { }
namespace Brimeto.Vce.Gem.Sloped3DSurfaces { }
namespace Brimeto.Vce.ViewModel.Object { }
namespace Brimeto.Vce.Session { }
