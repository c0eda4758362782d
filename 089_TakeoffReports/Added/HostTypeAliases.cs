// Host types 089's report files name without importing their namespace (the show/hide converter lives in the host's
// properties namespace): an alias for that one type, so the rest of that namespace stays out of 089's files.
global using ShowHide_BooleanConverter = Brimeto.Properties.ShowHide_BooleanConverter;
// The surface display mode its surface builder sets (the host's graphics namespace holds it).
global using DisplayMode = Brimeto.Vce.Graphics.DisplayMode;
// The zero tolerance its statistics compare with (the host's geometry namespace holds it).
global using MathConstants = Brimeto.Vce.Geometry.MathConstants;
