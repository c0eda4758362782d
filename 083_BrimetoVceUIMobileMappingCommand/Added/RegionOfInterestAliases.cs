// The region-of-interest panel's colour edit, which its files name plainly while importing both Brimeto.Vce.Graphics
// (which has a colour type of that name) and Brimeto.Vce.UI.Controls (the edit control).
global using BrimetoColor = Brimeto.Vce.UI.Controls.BrimetoColor;
// Its transaction control (the project's transaction manager), named without the namespace its files do not import.
global using ITransactionControl = Brimeto.Vce.Core.ITransactionControl;
// Its string table under the name that version of the panel gives the part's own table.
global using StrongTypedStringTable = Brimeto.Vce.UI.MobileMappingCommands.StrongTable;
// The mobile-mapping helper, which the command names without the namespace it imports elsewhere.
global using MobileMappingHelper = Brimeto.Vce.MobileMapping.Helpers.MobileMappingHelper;
