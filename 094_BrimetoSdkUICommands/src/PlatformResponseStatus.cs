// The command-line commands name the UI SDK's response status PlatformResponseStatus.
global using PlatformResponseStatus = Brimeto.Sdk.UI.ResponseStatus;
