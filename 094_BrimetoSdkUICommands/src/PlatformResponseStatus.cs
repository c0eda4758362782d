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
