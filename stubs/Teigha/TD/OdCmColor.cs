// Stand-in for Teigha.TD.OdCmColor of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdCmColor : Teigha.Core.DisposableWrapper {
  private HandleRef swigCPtr;

  public OdCmColor(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdCmColor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  private byte red, green, blue;

  public OdCmColor() : this(IntPtr.Zero, true) {
  }

  public void setRGB(byte red, byte green, byte blue) {
    this.red = red;
    this.green = green;
    this.blue = blue;
    standInRgb = true;
  }

  public void setColorIndex(short colorIndex) { standInIndex = colorIndex; standInRgb = false; }

  // In memory: a colour is true-colour (setRGB) or an index (256 is ByLayer, the default).
  private short standInIndex = 256;
  private bool standInRgb;

  public short colorIndex() { return standInRgb ? (short)0 : standInIndex; }
  public bool isByLayer() { return !standInRgb && standInIndex == 256; }

  internal string standInText() {
    return standInRgb ? "rgb:" + red + "," + green + "," + blue : "aci:" + standInIndex;
  }

  internal static OdCmColor standInParse(string text) {
    var color = new OdCmColor();
    if (text != null && text.StartsWith("rgb:", StringComparison.Ordinal)) {
      string[] parts = text.Substring(4).Split(',');
      color.setRGB(byte.Parse(parts[0]), byte.Parse(parts[1]), byte.Parse(parts[2]));
      color.standInRgb = true;
    }
    else if (text != null && text.StartsWith("aci:", StringComparison.Ordinal))
      color.setColorIndex(short.Parse(text.Substring(4)));
    return color;
  }
}
}
