// Stand-in for Teigha.TD.OdDbDatabase of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: the drawing holds its objects by handle and writes and reads the stand-in's own file form (not DWG/DXF).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbDatabase : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;

  public OdDbDatabase(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbDatabase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public bool newRegApp(string name) { var table = (OdDbSymbolTable)standInLookup(standInHeaderHandle("regapps")); if (!table.getAt(name).isNull()) return false; var app = new OdDbSymbolTableRecord(IntPtr.Zero, true); app.setName(name); table.add(app); return true; }
  public OdDbObjectId getModelSpaceId() { return standInHeaderId("modelspace"); }
  public OdDbObjectId getPaperSpaceId() { return standInHeaderId("paperspace"); }
  public OdDbObjectId getBlockTableId() { return standInHeaderId("blocks"); }
  public OdDbObjectId getLayerTableId() { return standInHeaderId("layers"); }
  public OdDbObjectId getTextStyleTableId() { return standInHeaderId("textstyles"); }
  public OdDbObjectId getLinetypeTableId() { return standInHeaderId("linetypes"); }
  public OdDbObjectId getLayerZeroId() { return standInHeaderId("layer0"); }
  public OdDbObjectId getLinetypeByLayerId() { return standInHeaderId("bylayer"); }
  public void setTILEMODE(bool tileMode) { standInHeader["tilemode"] = tileMode ? "1" : "0"; }
  public void writeFile(string fileName, SaveType fileType, Teigha.Core.DwgVersion version, bool saveThumbnailImage) { standInWrite(fileName, fileType, version); }
  public string getFilename() { return standInFileName; }

  // The stand-in's drawing, held in memory: its objects by handle and its header (the handles of its
  // tables and spaces, the version it was written in). writeFile writes it in the stand-in's own file
  // form (a header line, then one line for each object: handle, class, owner and its properties); it is
  // no DWG or DXF file, and standInRead reads only that form back.
  internal const string StandInFileHeader = "TEIGHA-STAND-IN-DRAWING 1";
  private readonly System.Collections.Generic.SortedDictionary<long, OdDbObject> standInObjects = new System.Collections.Generic.SortedDictionary<long, OdDbObject>();
  private readonly System.Collections.Generic.SortedDictionary<string, string> standInHeader = new System.Collections.Generic.SortedDictionary<string, string>(StringComparer.Ordinal);
  private long standInNextHandle = 1;
  private string standInFileName = "";

  // Puts the object in the drawing under the next handle, owned by the object of that handle (0 for none).
  internal OdDbObjectId standInAdd(OdDbObject obj, long owner) {
    if (obj.standInId != null && obj.standInDb == this) return obj.standInId;
    obj.standInDb = this;
    obj.standInHandle = standInNextHandle++;
    obj.standInOwner = owner;
    obj.standInId = new OdDbObjectId(obj);
    standInObjects[obj.standInHandle] = obj;
    return obj.standInId;
  }

  internal OdDbObject standInLookup(long handle) {
    OdDbObject obj;
    return standInObjects.TryGetValue(handle, out obj) ? obj : null;
  }

  internal long standInHeaderHandle(string key) {
    string value;
    return standInHeader.TryGetValue(key, out value) ? long.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : 0;
  }

  private OdDbObjectId standInHeaderId(string key) {
    OdDbObject obj = standInLookup(standInHeaderHandle(key));
    return obj == null ? OdDbObjectId.kNull : obj.standInId;
  }

  private void standInSetHeader(string key, OdDbObjectId id) {
    standInHeader[key] = id.standInTarget.standInHandle.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }

  // A new drawing's tables: blocks with model and paper space, layers with layer 0, text styles with
  // Standard, line types ByBlock, ByLayer and Continuous, registered applications, named objects.
  internal void standInSetUp() {
    var blocks = new OdDbBlockTable(IntPtr.Zero, true);
    standInSetHeader("blocks", standInAdd(blocks, 0));
    foreach (var space in new[] { "modelspace", "paperspace" }) {
      var record = new OdDbBlockTableRecord(IntPtr.Zero, true);
      record.setName(space == "modelspace" ? "*Model_Space" : "*Paper_Space");
      standInSetHeader(space, standInAdd(record, blocks.standInHandle));
      blocks.standInAppendToList("records", record.standInHandle);
    }
    var layers = new OdDbSymbolTable(IntPtr.Zero, true);
    standInSetHeader("layers", standInAdd(layers, 0));
    var linetypes = new OdDbSymbolTable(IntPtr.Zero, true);
    standInSetHeader("linetypes", standInAdd(linetypes, 0));
    foreach (var name in new[] { "ByBlock", "ByLayer", "Continuous" }) {
      var linetype = new OdDbLinetypeTableRecord(IntPtr.Zero, true);
      linetype.setName(name);
      OdDbObjectId id = linetypes.add(linetype);
      if (name == "ByLayer") standInSetHeader("bylayer", id);
    }
    var layer0 = new OdDbLayerTableRecord(IntPtr.Zero, true);
    layer0.setName("0");
    standInSetHeader("layer0", layers.add(layer0));
    var styles = new OdDbSymbolTable(IntPtr.Zero, true);
    standInSetHeader("textstyles", standInAdd(styles, 0));
    var standard = new OdDbTextStyleTableRecord(IntPtr.Zero, true);
    standard.setName("Standard");
    styles.add(standard);
    standInSetHeader("regapps", standInAdd(new OdDbSymbolTable(IntPtr.Zero, true), 0));
    standInSetHeader("namedobjects", standInAdd(new OdDbDictionary(IntPtr.Zero, true), 0));
  }

  // The named objects dictionary's entry of that key, made (an empty dictionary, or the object the
  // factory makes) when missing.
  internal OdDbObjectId standInNamedObject(string key, Func<OdDbObject> create) {
    var named = (OdDbDictionary)standInLookup(standInHeaderHandle("namedobjects"));
    OdDbObjectId id = named.getAt(key);
    return id.isNull() ? named.setAt(key, create()) : id;
  }

  private void standInWrite(string fileName, SaveType fileType, Teigha.Core.DwgVersion version) {
    standInHeader["savetype"] = fileType.ToString();
    standInHeader["version"] = version.ToString();
    var lines = new System.Collections.Generic.List<string>();
    var header = new System.Text.StringBuilder(StandInFileHeader);
    foreach (var pair in standInHeader) header.Append('\t').Append(pair.Key).Append('=').Append(Uri.EscapeDataString(pair.Value));
    lines.Add(header.ToString());
    foreach (var obj in standInObjects.Values) {
      var line = new System.Text.StringBuilder();
      line.Append(obj.standInHandle).Append('\t').Append(obj.GetType().Name).Append('\t').Append(obj.standInOwner);
      foreach (var pair in obj.standInProps) line.Append('\t').Append(pair.Key).Append('=').Append(Uri.EscapeDataString(pair.Value));
      lines.Add(line.ToString());
    }
    System.IO.File.WriteAllLines(fileName, lines.ToArray());
    standInFileName = fileName;
  }

  // Reads a drawing the stand-in wrote; any other file is refused (the stand-in reads no DWG or DXF).
  internal static OdDbDatabase standInRead(string fileName) {
    string[] lines = System.IO.File.ReadAllLines(fileName);
    if (lines.Length == 0 || !lines[0].StartsWith(StandInFileHeader + "\t", StringComparison.Ordinal))
      throw new Teigha.Core.OdError("eNotThatKindOfClass: " + fileName + " is not a drawing of this stand-in's form.");
    var db = new OdDbDatabase(IntPtr.Zero, true);
    foreach (string field in lines[0].Split('\t'))
      if (field.Contains("=")) db.standInHeader[field.Substring(0, field.IndexOf('='))] = Uri.UnescapeDataString(field.Substring(field.IndexOf('=') + 1));
    for (int i = 1; i < lines.Length; i++) {
      string[] fields = lines[i].Split('\t');
      Type type = typeof(OdDbObject).Assembly.GetType("Teigha.TD." + fields[1], true);
      var obj = (OdDbObject)Activator.CreateInstance(type, IntPtr.Zero, true);
      obj.standInDb = db;
      obj.standInHandle = long.Parse(fields[0], System.Globalization.CultureInfo.InvariantCulture);
      obj.standInOwner = long.Parse(fields[2], System.Globalization.CultureInfo.InvariantCulture);
      obj.standInId = new OdDbObjectId(obj);
      for (int f = 3; f < fields.Length; f++)
        obj.standInProps[fields[f].Substring(0, fields[f].IndexOf('='))] = Uri.UnescapeDataString(fields[f].Substring(fields[f].IndexOf('=') + 1));
      db.standInObjects[obj.standInHandle] = obj;
      db.standInNextHandle = Math.Max(db.standInNextHandle, obj.standInHandle + 1);
    }
    db.standInFileName = fileName;
    return db;
  }

  // The version the drawing was last written in.
  public Teigha.Core.DwgVersion originalFileVersion() {
    string value;
    return standInHeader.TryGetValue("version", out value) ? (Teigha.Core.DwgVersion)Enum.Parse(typeof(Teigha.Core.DwgVersion), value) : Teigha.Core.DwgVersion.kAC1032;
  }
}
}
