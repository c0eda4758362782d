/*
 * Defines the options, results and value types for a pavement condition inspection, plus a
 * file-backed debug logger. The options object carries every input to one analysis run: mobile
 * mapping run, lanes, point cloud, thresholds, manhole positions and batch size. Of these it
 * disposes only the cloud. The result object gathers blocks, sample units and conditions, and each
 * block points back to a sample unit through its SampleUnitID. The logger writes timestamped lines
 * to a file and quietly does nothing if that file cannot be opened.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility.EarlyBoundTypes;
using Newtonsoft.Json;
using static Brimeto.eCog.API.ECognitionApi;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.DiskIO;
using Brimeto.Sdk.FeatureExtraction;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Scanning;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Data;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.FeatureExtraction;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Scanning;

namespace Brimeto.Vce.FeatureExtraction { 
/// <summary>
/// Holds the inputs for one inspection run in public fields with no validation, so every consumer
/// must check for null lists or zero sizes itself.
/// </summary>
public class PavementConditionInspectionOptions : IDisposable {

    public Data.MobileMapping.MobileMappingRun2 MobileMappingRun;
    public List<PolySeg> Lanes;

    public Brimeto.Sde.Cloud Cloud;
    public bool DetectCracks;

    public bool AnalyzePerBlock;
    public double HeightDepthThreshold;
    public double BlockSize;
    public double SampleUnitArea;

    public double MaxDistanceFromTrajectory;

    public uint SelectedLayer;

    public List<Lane> RoadLanes;

    public List<Point3D> ManholePoints;
    public double ManholeDiameter;

    public int AnalysisBatchSize;

    public PciDebugLogger PciDebugLogger;
    /// <summary>
    /// Releases only Cloud. PciDebugLogger also owns an open file, is not disposed here, and must
    /// be disposed by whoever created it.
    /// </summary>
    public void Dispose() {
        if (Cloud != null) {
            Cloud.Dispose();
        }
    }
}

/// <summary>
/// Appends timestamped debug lines to a text file. Each public method tolerates a file that failed
/// to open, so logging never throws into the analysis.
/// </summary>
public class PciDebugLogger : IDisposable {

    private StreamWriter _debugFile;
    private bool _isLoggingEnabled;


    /// <summary>
    /// Any exception from opening the file is swallowed and leaves _debugFile null. In that case
    /// the early return keeps logging disabled, and the null check in LogMessage keeps it a no-op
    /// even after EnableLogging(true).
    /// </summary>
    public PciDebugLogger(string filePath, bool enableLogging = true){
        try {
            _debugFile = new StreamWriter(filePath);
        } catch {
            // ignored
        }
        if (_debugFile == null) {
            return;
        }
    
        // Flushes after each write, so lines already logged stay on disk if the process ends
        // before Dispose.
        _debugFile.AutoFlush = true;
        _isLoggingEnabled = enableLogging;
        if (_isLoggingEnabled) {
            _debugFile.WriteLine("====================== Start PCI Analysis =======================");
            LogMessage("Debug log file created.");
        }
    }

    /// <summary>
    /// Only toggles output. It cannot recover a file that failed to open in the constructor.
    /// </summary>
    public void EnableLogging(bool enable) => _isLoggingEnabled = enable;

    public void LogMessage(string message){
        if (_isLoggingEnabled)
        {
            if(_debugFile != null) {
                // Prefixes local time with milliseconds, for example "14:03:07.042 :: Debug log
                // file created.".
                _debugFile.WriteLine($"{DateTime.Now:HH:mm:ss.fff} :: "+message);
            }
        }
    }

    /// <summary>
    /// Reads the Hours, Minutes, Seconds and Milliseconds components rather than totals. Days are
    /// dropped, so 25 hours prints as "1 hrs". Empty parts still leave their separating space. For
    /// example, 1 h 0 min 5.25 s gives "1 hrs  5 sec 250 ms", and 2 min 3.004 s gives " 2 min 3 sec
    /// 4 ms".
    /// </summary>
    public string GetLogTimeFormat(TimeSpan time) {
        var hours = (time.Hours > 0) ? $"{time.Hours} hrs" : "";
        var minutes = (time.Minutes > 0) ? $"{time.Minutes} min" : "";
        return $"{hours} {minutes} {time.Seconds} sec {time.Milliseconds} ms";
    }

    public void Dispose(){
        if(_debugFile != null){
            _debugFile.Dispose();
        }
    }
}

/// <summary>
/// Pairs a polyseg with a sample unit id and its attribute list. The references are stored as
/// given, so later changes to that list or polyseg are visible through the getters.
/// </summary>
public class InitialPciGeometry
{
    private readonly PolySeg _polyseg;
    private readonly int _suId;
    private readonly List<ECogAttribute> _attributes;

    public InitialPciGeometry(PolySeg polyseg, int suId, List<ECogAttribute> attributes)
    {
        _polyseg = polyseg;
        _suId = suId;
        _attributes = attributes;
    }

    public PolySeg Polyseg
    {
        get { return _polyseg; }
    }

    public int SuId
    {
        get { return _suId; }
    }

    public List<ECogAttribute> Attributes
    {
        get { return _attributes; }
    }
}

/// <summary>
/// Starts with empty lists so callers can add items without a null check. The setters still accept
/// any list, including null.
/// </summary>
public class PavementConditionInspectionResult : IPavementConditionInspectionResult
{
    private bool useBlocks;
    private List<Block> blocks;
    private List<SampleUnit> sampleUnits;
    private List<BaseTemporaryPciCondition> conditions;
    /// <summary>
    /// Set separately by the caller. It is never derived from SampleUnits.Count, so the two can
    /// differ.
    /// </summary>
    private int totalSampleUnitCount;

    public PavementConditionInspectionResult()
    {
        Blocks = new List<Block>();
        SampleUnits = new List<SampleUnit>();
        Conditions = new List<BaseTemporaryPciCondition>();
    }

    public bool UseBlocks
    {
        get { return useBlocks; }
        set { useBlocks = value; }
    }

    public List<Block> Blocks
    {
        get { return blocks; }
        set { blocks = value; }
    }

    public List<SampleUnit> SampleUnits
    {
        get { return sampleUnits; }
        set { sampleUnits = value; }
    }

    public List<BaseTemporaryPciCondition> Conditions
    {
        get { return conditions; }
        set { conditions = value; }
    }

    public int TotalSampleUnitCount
    {
        get { return totalSampleUnitCount; }
        set { totalSampleUnitCount = value; }
    }
}

/// <summary>
/// Immutable set of three severity flags and eight distress-type flags, fixed in the constructor.
/// The arguments must follow the same order as the fields they fill.
/// </summary>
public class PciFilterValues
{
    private readonly bool severityLow;
    private readonly bool severityMedium;
    private readonly bool severityHigh;
    private readonly bool depression;
    private readonly bool rutting;
    private readonly bool pothole;
    private readonly bool bump;
    private readonly bool corrugation;
    private readonly bool alligatorCracking;
    private readonly bool transvLongCracking;
    private readonly bool otherCracking;

    public PciFilterValues(bool severityLowVal, bool severityMediumVal, bool severityHighVal, bool depressionVal, bool ruttingVal, bool potholeVal, bool bumpVal, bool corrugationVal, bool alligatorCrackingVal, bool transvLongCrackingVal, bool otherCrackingVal)
    {
        this.severityLow = severityLowVal;
        this.severityMedium = severityMediumVal;
        this.severityHigh = severityHighVal;
        this.depression = depressionVal; 
        this.rutting = ruttingVal;
        this.pothole = potholeVal;
        this.bump = bumpVal;
        this.corrugation = corrugationVal;
        this.alligatorCracking = alligatorCrackingVal;
        this.transvLongCracking = transvLongCrackingVal;
        this.otherCracking = otherCrackingVal;
    }


    public bool SeverityLow
    {
        get { return severityLow; }
    }
    public bool SeverityMedium
    {
        get { return severityMedium; }
    }
    public bool SeverityHigh
    {
        get { return severityHigh; }
    }
    public bool Depression
    {
        get { return depression; }
    }
    public bool Rutting
    {
        get { return rutting; }
    }
    public bool Pothole
    {
        get { return pothole; }
    }
    public bool Bump
    {
        get { return bump; }
    }
    public bool Corrugation
    {
        get { return corrugation; }
    }
    public bool AlligatorCracking
    {
        get { return alligatorCracking; }
    }
    public bool TransverseLongitudinalCracking
    {
        get { return transvLongCracking; }
    }
    public bool OtherCracking
    {
        get { return otherCracking; }
    }
}

/// <summary>
/// Polygon with its own ID and area, linked to a SampleUnit by matching SampleUnitID against
/// SampleUnit.ID.
/// </summary>
public class Block {
    private readonly List<Point3D> _polygonPoints;
    private int _sampleUnitID;
    private readonly int _id;
    private readonly double _area;

    public Block(List<Point3D> polygonPoints, int sampleUnitId, int id, double area) {
        _polygonPoints = polygonPoints;
        _sampleUnitID = sampleUnitId;
        _id = id;
        _area = area;
    }

    public List<Point3D> PolygonPoints {
        get { return _polygonPoints; }
    }

    /// <summary>
    /// The only mutable member, so a block can be moved to another sample unit after creation. Its
    /// ID, area and points stay fixed.
    /// </summary>
    public int SampleUnitID {
        get { return _sampleUnitID; }
        set { _sampleUnitID = value; }
    }

    public int ID {
        get { return _id; }
    }

    public double Area {
        get { return _area; }
    }
}

/// <summary>
/// Read-only sample unit record. It keeps the outline, the area, the perfect-surface reference
/// points and the serial number of the run it came from. Both point lists are held by reference.
/// </summary>
public class SampleUnit {
    private readonly List<Point3D> _polygonPoints;
    private readonly int _id;
    private readonly double _area;
    private readonly List<Point3D> _perfectSurfacePoints;
    private readonly uint _parentRunSerialNumber;

    public SampleUnit(List<Point3D> polygonPoints, int id, double area, List<Point3D> perfectSurfacePoints,uint parentRunSerialNumber) {
        _polygonPoints = polygonPoints;
        _id = id;
        _area = area;
        _perfectSurfacePoints = perfectSurfacePoints;
        _parentRunSerialNumber = parentRunSerialNumber;
    }

    public List<Point3D> PolygonPoints {
        get { return _polygonPoints; }
    }

    public int ID {
        get { return _id; }
    }

    public double Area {
        get { return _area; }
    }

    public List<Point3D> PerfectSurfacePoints {
        get { return _perfectSurfacePoints; }
    }

    public uint ParentRunSerialNumber {
        get { return _parentRunSerialNumber; }
    }
}

/// <summary>
/// Lane line geometry tagged with a serial number.
/// </summary>
public class LaneLine : ICloneable
{
    private PolySeg laneLineSeg;
    private uint laneLineSerial;
    public PolySeg LineSeg { get => laneLineSeg; set => laneLineSeg = value; }
    public uint Serial { get => laneLineSerial; set => laneLineSerial = value; }

    /// <summary>
    /// Copies the geometry through PolySeg.Clone and copies the serial by value. A null LineSeg
    /// throws a NullReferenceException.
    /// </summary>
    public object Clone()
    {
        LaneLine li = new LaneLine()
        {
            LineSeg = (PolySeg)LineSeg.Clone(),
            Serial = Serial
        };
        return li;
    }
}

/// <summary>
/// Lane geometry together with the serials of the two lane lines it pairs. The tuple is a value
/// type, so assigning SerialPair copies both numbers.
/// </summary>
public class Lane
{
    private PolySeg laneSeg;
    private (uint,uint) serialPair;
    public PolySeg LaneSeg { get => laneSeg; set => laneSeg = value; }
    public (uint, uint) SerialPair { get => serialPair; set => serialPair = value; }
}
}
