// Host SDK names the part's files write as another host version had them, given here once for the whole part
// (118 does the same with a using alias): the coordinate system definition whose OutOfBoundsException they catch.
global using CoordinateSystemDefinition = Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
// The selection's members, which that host version calls project members (here: snap-ins).
global using IProjectMember = Brimeto.Vce.Interfaces.SnapIn.ISnapIn;
// The kinds of capture devices, which that host version names apart from the kinds of systems.
global using MobileMappingCaptureDeviceType = Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType;
// The enum converter the colouring panel names its modes with (that host version gave it through a namespace the file imports).
global using EnumConverter = System.ComponentModel.EnumConverter;
// The views that show members through a view filter (that host version gave the interface through a namespace the file imports).
global using IUseViewFilter = Brimeto.Vce.Graphics.IUseViewFilter;
// The causes of a value change, which that host version names apart from the UI SDK's input methods.
global using ValueChangedCause = Brimeto.Sdk.UI.InputMethod;
