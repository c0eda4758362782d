// Host SDK namespaces 083 imports but takes no type from yet. They are declared here, in 083 alone, because in the
// single host stand-in assembly they would hide host types from other parts' code under Brimeto.* (Utils, Concordance,
// TypeConverter, Constants), and the part's own namespace of its traceability commands while they are out of the build. An empty namespace emits nothing, so nothing leaves this assembly.
namespace Brimeto.Vce.Concordance { }
namespace Brimeto.Vce.UI.Utils { }
namespace Brimeto.Vce.UI.Wrapper.TypeConverter.PropertyValueEditor { }
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability { }
namespace Brimeto.Vce.UI.Constants { }
// The part's namespace of its string tables in the version its Oblerex-named files come from (the table is StrongTable here).
namespace Brimeto.Oblerex.UI.MobileMappingCommands.Internationalization { }
// The part's namespace of its traceability list items, which the run node imports (no file of the part declares a type in it).
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability.ListItem { }
