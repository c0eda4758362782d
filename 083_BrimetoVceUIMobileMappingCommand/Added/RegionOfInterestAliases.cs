// Added: the region-of-interest panel's colour edit, which its files name plainly while importing both Brimeto.Vce.Graphics
// (which has a colour type of that name) and Brimeto.Vce.UI.Controls (the edit control).
global using BrimetoColor = Brimeto.Vce.UI.Controls.BrimetoColor;
