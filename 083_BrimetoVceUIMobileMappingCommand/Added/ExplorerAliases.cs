// The generated scan the explorer nodes and the registration helper name: in that host version it is the run's
// member in Brimeto.Vce.Data.MobileMapping.Traceability (files importing both namespaces mean that one).
global using GeneratedScan = Brimeto.Vce.Data.MobileMapping.Traceability.GeneratedScan;
// The themed images: that host version's ThemeManager is in Brimeto.Vce.UI.Controls (files importing that namespace and
// Brimeto.Sdk.UserInterfaces mean that one).
global using ThemeManager = Brimeto.Vce.UI.Controls.ThemeManager;
// The registration helper (namespace Brimeto.Oblerex.UI.MobileMappingCommands.Utils) names the host's data and client
// namespaces relative to that host version's Brimeto.Vce (Data.RawData..., Client.MandatoryContainers) and its view filters
// without importing their namespace.
global using Data = Brimeto.Vce.Data;
global using Client = Brimeto.Vce.Interfaces.Client;
global using IViewFilter = Brimeto.Vce.Interfaces.SnapIn.IViewFilter;
global using ITypeBasedRendering = Brimeto.Vce.Interfaces.SnapIn.ITypeBasedRendering;
// The raster image service the batch nodes resolve without importing its namespace.
global using IRasterBitmapService = Brimeto.Sdk.UserInterfaces.IRasterBitmapService;
