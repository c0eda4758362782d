// Host SDK names the run-view commands write as another host version had them (as Added/HostAliases.cs does for others):
// the display kinds the generic run view checks (the stand-in's DisplayWindow.ArchitectureType) and the photo station's kinds
// of instrument (the stand-in's InstrumentType).
global using DisplayWindowArchitecture = Brimeto.Vce.UI.Controls.DisplayWindow.ArchitectureType;
global using Instrument_EnumType = Brimeto.Vce.Data.RawData.InstrumentType;
// The wrapper factory of the host UI (that host version gave it through a namespace the file imports).
global using WrapperManager = Brimeto.Vce.UI.Core.WrapperManager;
// The exception a refused argument raises (that host version gave it through a namespace the file imports).
global using ValidationException = Brimeto.Sdk.UI.Snapin.Controllers.Validators.ValidationException;
// The kinds of sensors, which that host version gives capture devices as their kinds (see the stand-in's type).
global using MobileMappingSensorType = Brimeto.Vce.HostVersion.MobileMapping.MobileMappingSensorType;
// The toolbar tool a command updates (that host version gave it through a namespace the file imports).
global using ToolBase = Infragistics.Win.UltraWinToolbars.ToolBase;
// The kinds of capture devices under the name that host version gave them.
global using MobilMappingDeviceTypeEn = Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType;
// The camera of a referenced image (that host version gave the interface through a namespace the file imports).
global using ICamera = Brimeto.Vce.Interfaces.Geodetic.Optical.ICamera;
