using System.Runtime.InteropServices;

/// <summary>
/// Auto layout lets the runtime reorder these fields, so none of these records may be passed to
/// native code or read by byte offset.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct FlagPair {
    public bool IsFirstFlagSet;
    public bool IsSecondFlagSet;
}
[StructLayout(LayoutKind.Auto)]
internal struct Character {
    public char Value;
}
internal delegate int WindowHandleCallback([Borland.Vcl.THandle] System.IntPtr WndParent, int IType);
[StructLayout(LayoutKind.Auto)]
internal struct TextValue {
    public string Text;
}
[StructLayout(LayoutKind.Auto)]
internal struct CountValue {
    public int Value;
}
/// <summary>
/// The buffer is shared by reference when the struct is copied, while the indices and names are
/// copied by value.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct BufferState {
    public System.Text.StringBuilder Buffer;
    public int FirstIndex;
    public string FirstName;
    public string SecondName;
    public int SecondIndex;
    public string ThirdName;
}
[StructLayout(LayoutKind.Auto)]
internal struct SetFlag {
    public bool IsSet;
}
[StructLayout(LayoutKind.Auto)]
internal struct ListHolder {
    public Borland.Vcl.TList List;
}
[StructLayout(LayoutKind.Auto)]
internal struct StreamHolder {
    public Borland.Vcl.TStream Stream;
}
[StructLayout(LayoutKind.Auto)]
internal struct ObjectListHolder {
    public Borland.Vcl.TObjectList ObjectList;
}
[StructLayout(LayoutKind.Auto)]
internal struct TriangleHolder {
    public TriStore.TTriangle Triangle;
}
#if WITH_MISSING_UNITS // holds a type of a unit whose source is not in this part
/// <summary>
/// Samples and Sections are arrays, so copies of this struct share their contents even though the
/// scalar fields are copied.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct SectionData {
    public double Start;
    public double End;
    public double[] Samples;
    public NFFUtils.TSection[] Sections;
    public double Width;
    public double Height;
    public double Depth;
    public double Scale;
    public double Tolerance;
    public double Angle;
    public double Step;
    public double Bias;
    public double Limit;
}
#endif
#if WITH_MISSING_UNITS // holds a type of a unit whose source is not in this part
[StructLayout(LayoutKind.Auto)]
internal struct SmoothedLineworkState {
    public double Station;
    public double X;
    public double Y;
    public NFFLinework.TNFFLineworkSmoothedPolyLineVertexEntity Entity;
    public double Azimuth;
    public double Length;
    public double Radius;
    public NFFUtils.TDecompositionCallback Callback;
}
#endif
[StructLayout(LayoutKind.Auto)]
internal struct StringListPair {
    public string Name;
    public Borland.Vcl.TStringList Lines;
    public Borland.Vcl.TStringList Notes;
}
[StructLayout(LayoutKind.Auto)]
internal struct StringListFlag {
    public Borland.Vcl.TStringList Items;
    public bool IsModified;
}
/// <summary>
/// Offset and Length are long, so positions past the 2 GB int limit still fit.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct NamedOffset {
    public string Name;
    public long Offset;
    public long Length;
}
#if WITH_MISSING_UNITS // holds a type of a unit whose source is not in this part
[StructLayout(LayoutKind.Auto)]
internal struct SurfaceGridData {
    public ushort[] Indices;
    public NFFTypes.TNFFSurfaceGridFileHeader Header;
    public NFF.TNFFGridSurfaceFile.TriangleBuffer[] Chunks;
}
#endif
[StructLayout(LayoutKind.Auto)]
internal struct ActiveFlag {
    public bool IsActive;
}
[StructLayout(LayoutKind.Auto)]
internal struct CoordinatePair {
    public double[] Xs;
    public double[] Ys;
}
#if WITH_MISSING_UNITS // holds a type of a unit whose source is not in this part
[StructLayout(LayoutKind.Auto)]
internal struct PolyLineState {
    public bool IsClosed;
    public bool IsSmoothed;
    public NFFLinework.TNFFLineworkPolyLineEntity Entity;
}
#endif
[StructLayout(LayoutKind.Auto)]
internal struct BoundsValues {
    public double MinX;
    public double MinY;
    public double MaxX;
    public double MaxY;
}
#if WITH_MISSING_UNITS // holds a type of a unit whose source is not in this part
[StructLayout(LayoutKind.Auto)]
internal struct DxfOutputHolder {
    public DXFFileClass.TDXFOutputFile Output;
}
#endif
#if WITH_MISSING_UNITS // holds a type of a unit whose source is not in this part
[StructLayout(LayoutKind.Auto)]
internal struct DxfOutputCounter {
    public DXFFileClass.TDXFOutputFile Output;
    public int Count;
}
#endif
[StructLayout(LayoutKind.Auto)]
internal struct AnsiStringHolder {
    public Borland.Delphi.AnsiString Text;
}
[StructLayout(LayoutKind.Auto)]
internal struct DqmTextHolder {
    public DQMtype.TDQMTextEty Entry;
}
[StructLayout(LayoutKind.Auto)]
internal struct MachineSetupState {
    public SVODecls.TMachineSystemType SystemType;
    public byte Flags;
    public SVODecls.THardwarePlatform Platform;
    public string Path;
    public Borland.Vcl.TStringList Names;
    public Borland.Vcl.TStringList Errors;
    public Borland.Vcl.TForm Dialog;
    public SVOCheckDesign.TOnBusyCancelCheck BusyCancelCheck;
}
internal delegate void XmlNodeAction(System.Xml.XmlNode Node);
internal delegate bool XmlNodePredicate(System.Xml.XmlNode Node);
internal delegate void XmlNodeHandler(System.Xml.XmlNode Node);
internal delegate void DocumentElementHandler(System.Xml.XmlNode DocumentElementNode);
[StructLayout(LayoutKind.Auto)]
internal struct XmlDocumentHolder {
    public System.Xml.XmlDocument Document;
}
[StructLayout(LayoutKind.Auto)]
internal struct ValidFlag {
    public bool IsValid;
}
[StructLayout(LayoutKind.Auto)]
internal struct RectHolder {
    public Borland.Vcl.TRect Rect;
}
[StructLayout(LayoutKind.Auto)]
internal struct ExtentValues {
    public double MinX;
    public double MinY;
    public double MaxX;
    public double MaxY;
}
[StructLayout(LayoutKind.Auto)]
internal struct ReadyFlag {
    public bool IsReady;
}
/// <summary>
/// The fields are not grouped as start then end point: EndIndex sits between EndX and EndY, so use
/// names, not order, when filling it.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct PointIndexPair {
    public double StartX;
    public double StartY;
    public int StartIndex;
    public double EndX;
    public int EndIndex;
    public double EndY;
}
[StructLayout(LayoutKind.Auto)]
internal struct IndexPair {
    public int First;
    public int Second;
}
