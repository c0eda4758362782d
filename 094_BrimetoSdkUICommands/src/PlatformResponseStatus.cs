// The command-line commands name the UI SDK's response status PlatformResponseStatus.
global using PlatformResponseStatus = Brimeto.Sdk.UI.ResponseStatus;
// ... and the host's result of a transform TransformResult.
global using TransformResult = Brimeto.Vce.Interfaces.SnapIn.ResultsOfTransform;
// ... and the outcomes of coordinate and member prompts GetCoordinateStatus and GetMemberStatus.
global using GetCoordinateStatus = Brimeto.Sdk.UI.ResponseStatus;
global using GetMemberStatus = Brimeto.Sdk.UI.ResponseStatus;
// ... and the outcome of coordinate and offset prompts PlatformResponseType.
global using PlatformResponseType = Brimeto.Sdk.UI.ResponseStatus;
// ... and the outcome of member prompts KeyCommandTaskResult.
global using KeyCommandTaskResult = Brimeto.Sdk.UI.ResponseStatus;
// ... and IPlatformResponseStatus.
global using IPlatformResponseStatus = Brimeto.Sdk.UI.ResponseStatus;
// ... the host's node kinds NodeType, and its plan view WorldView, by their short names.
global using NodeType = Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType;
global using WorldView = Brimeto.Vce.Core.Components.WorldView;
// ... and the UI SDK's input method mouseInputMethod (the designer commands).
global using mouseInputMethod = Brimeto.Sdk.UI.InputMethod;
// ... and the outcome of a command CommandStatus (the offset-line command).
global using CommandStatus = Brimeto.Sdk.UI.ResponseStatus;
