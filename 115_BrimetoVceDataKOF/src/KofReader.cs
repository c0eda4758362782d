/*
 * Parses a KOF text file into groups of points and then writes those groups into a project. The
 * constructor does all the reading. It opens a container at each group-start record and drops it
 * at the end record. It fills the current container from coordinate records, and a preceding
 * property record with code 10 turns the next point into an arc point that carries a radius.
 * Problems are collected as text instead of thrown. After construction, AddPointdata turns point
 * groups into project points, and AddBreaklines turns line groups into breaklines or linestrings;
 * each object made is added to the given raw data block's related objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Drawing;

using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.Data.KOF
{
  public class KofReader
  {
    /// <summary>
    /// Fixes "." as the decimal separator, so coordinates and radii parse the same under any
    /// current culture.
    /// </summary>
    static NumberFormatInfo nfi = new NumberFormatInfo { NumberDecimalSeparator = "." };

    /// <summary>
    /// Problems found while reading, exposed through the properties below.
    /// </summary>
    List<string> mWarnings = new List<string>();
    List<string> mErrors = new List<string>();
    List<string> mMessages = new List<string>();

    /// <summary>
    /// Filled only by the constructor. Point groups come from T09_39 records or from points outside
    /// any group, and line groups come from T09_91 records.
    /// </summary>
    List<PointContainer> mPointGroups = new List<PointContainer>();
    List<PointContainer> mLineGroups = new List<PointContainer>();

    string mFilename;
    /// <summary>
    /// Counts the lines read so far. It is used in messages, and after construction it holds the
    /// number of non-empty lines processed.
    /// </summary>
    int mCurrentLine = 0;

    public KofReader(string fileName)
    {
      // Set inside a line group so that coordinate errors also report the group's number. It stays
      // set after a T09_99 record until the next group start.
      bool lookingForH43O = false;
      // With a missing file, one error is recorded and the reader stays empty, with Filename left
      // null.
      if (!File.Exists(fileName))
      {
        mErrors.Add(StringTable.FileDoesNotExist);
        return;
      }

      mFilename = fileName;

      FileInfo fi = new FileInfo(fileName);
      // The file name without its extension, for example "road.kof" gives "road".
      string prefix = fi.Name.Replace(fi.Extension, "");
      string line;
      int pointIndex = 0;
      int lineIndex = 0;
      StreamReader sr = new StreamReader(fileName);
      line = sr.ReadLine();
      PointContainer pC = null;
      // Radius from the latest T08 code-10 record, waiting for the next T05 point; zero means no
      // arc is pending.
      double curveradius = 0;
      KofPoint arcpoint;

      // Reading stops at end of file or at the first empty line, so anything after an empty line
      // is ignored.
      while (line != null && line != "")
      {
        mCurrentLine++;
        try
        {
          if (Tag.T09_39.Supports(line))
          {
            PointContainer pointContainer = new PointContainer();
            pointContainer.Prefix = prefix;
            mPointGroups.Add(pointContainer);
            pC = pointContainer;
            lookingForH43O = false;
          }
          else if (Tag.T09_91.Supports(line))
          {
            PointContainer lineContainer = new PointContainer();
            lineIndex++;
            lineContainer.Prefix = prefix;
            // A line group's name is its 1-based position among line groups, so the third one is
            // named "3".
            lineContainer.Name = lineIndex.ToString();
            mLineGroups.Add(lineContainer);
            pC = lineContainer;
            lookingForH43O = true;
          }
          else if (Tag.T09_99.Supports(line))
          {
            pC = null;
          }
          else if (Tag.T05.Supports(line))
          {
            // A point outside any group gets a new group without a prefix, and later points join
            // it until the next group record.
            if (pC == null)
            {
              PointContainer pointContainer = new PointContainer();
              mPointGroups.Add(pointContainer);
              pC = pointContainer;
            }
            string name = Tag.T05.NAME.Extract(line).Trim();
            string featurecode = Tag.T05.FEATURE_CODE.Extract(line).Trim();
            double x, y, z;
            if (double.TryParse(Tag.T05.X.Extract(line), NumberStyles.Float, nfi, out x)
              && double.TryParse(Tag.T05.Y.Extract(line), NumberStyles.Float, nfi, out y)
              && double.TryParse(Tag.T05.Z.Extract(line), NumberStyles.Float, nfi, out z))
            {
              // The X and Y fields are swapped here, so the file's X becomes the second
              // coordinate.
              Point3D p3D = new Point3D(y, x, z);
              if (name == "")
              {
                // Unnamed points are numbered across the whole file, for example "road_Point_1",
                // then "road_Point_2".
                pointIndex++;
                name = prefix + "_Point_" + pointIndex.ToString();
              }
              // The group's layer name comes from the first parsed point with a non-empty feature
              // code, because an empty code leaves "" and is replaced later.
              if (pC.LayerName == null || pC.LayerName == "")
              {
                pC.LayerName = featurecode;
              }

              // A pending radius is used by this point only and then cleared. For example, a
              // code-10 value of -25 followed by two T05 records gives one KofArc with R -25 and
              // then one plain KofPoint.
              if (curveradius == 0)
              {
                KofPoint pointtoadd = new KofPoint(p3D, name, featurecode);
                pC.Add(pointtoadd);

              }
              else
              {
                KofArc arctoadd = new KofArc(p3D, name, featurecode, curveradius);
                pC.Add(arctoadd);
                curveradius = 0;
              }
            }
            else
            {
              string msg = "\r\n" + line + "\r\n";
              if (lookingForH43O)
              {
                string[] sa = new string[] { "\r\n", lineIndex.ToString(), "\r\n", line, "\r\n" };
                msg = String.Concat(sa);
              }
              WriteError(string.Format(StringTable.NumberCouldNotBeConvertedCorrectly, mCurrentLine + msg));
            }
          }
          else if (Tag.T08.Supports(line))
          {
            // A non-numeric property code throws FormatException, which is caught below and
            // recorded as a warning.
            int pc = int.Parse(Tag.T08.PROPERTY_CODE.Extract(line));
            if (pc == 10)
            {
              double curveradiustemp;
              line = line + "\r\n";
              // If VAL does not parse, the radius is left at 0, which cancels any pending arc.
              double.TryParse(Tag.T08.VAL.Extract(line), NumberStyles.Float, nfi, out curveradiustemp);
              // With no open group this throws, and the line is reported as not handled.
              arcpoint = pC.LastPoint;
              KofArc arctoadd = new KofArc(arcpoint.Point3D, arcpoint.Name, arcpoint.Featurecode, curveradiustemp);
              curveradius = curveradiustemp;
            }
            else
            {
              // Any other property code discards a pending radius.
              curveradius = 0;
            }
          }
        }
        catch (System.FormatException)
        {
          WriteWarning(string.Format(StringTable.NumberCouldNotBeConvertedCorrectly, mCurrentLine));
        }
        catch (Exception)
        {
          WriteWarning(string.Format(StringTable.LineWasNotHandledCorrectly, mCurrentLine));
        }
        line = sr.ReadLine();
      }

    }

    /// <summary>
    /// Creates one project point per parsed point, in group and file order. Each point is logged,
    /// related to the raw data block and given its position. Line groups are not used here.
    /// </summary>
    internal void AddPointdata(IProject p, RawDataBlock rdb, IImportInformation mII)
    {
      int pointNumber = 0;
      Brimeto.Vce.Coordinates.Point po;
      foreach (PointContainer pc in this.mPointGroups)
      {
        foreach (KofPoint kp in pc.GetArray())
        {
          pointNumber++;
          po = Brimeto.Vce.Coordinates.Point.CreatePoint(p as Project, kp.Name);
          mII.AddMessage(LogReportMessageType.Information, StringTable.KofImporterMsg3 + po.Name, po.SerialNumber);
          rdb.RelatedObjects.Add(po.SerialNumber);
          po.AddPosition(kp.Point3D);
        }
      }
    }

    internal void AddBreaklines(IProject p, RawDataBlock rdb, IImportInformation mII)
    {
      IElement circularspecifier = null;
      foreach (PointContainer pc in this.mLineGroups)
      {
        // Groups with spiral information produce nothing.
        if (pc.HasSpiralInformation)
        {
          continue;
        }
        else if (!pc.HasArcInformation)
        {
          Breakline breakLine = (Breakline)p.GetMemberContainer(MandatoryContainers.RawDataBlock).Add(typeof(Breakline).GUID);
          mII.AddMessage(LogReportMessageType.Information, StringTable.KofImporterMsg2 + pc.Name, breakLine.SerialNumber);
          breakLine.Color = System.Drawing.Color.LightGreen;
          breakLine.Name = pc.Prefix + "_" + pc.Name;
          KofPoint[] points = pc.GetArray();
          // The joined name always contains "_" and so is never empty, which means the default
          // "LIne" is not reached from here. The layer is found by name or created.
          breakLine.Layer = KOFUtilities.DetermineLayer("LIne", pc.Prefix + "_" + pc.LayerName, (Project)p);
          rdb.RelatedObjects.Add(breakLine.SerialNumber);
          breakLine.Sharpness = DTMSharpness.MaximumValue;
          // Vertices are appended in file order.
          for (int n = 0; n < points.Length; n++)
          {
            KofPoint point = points[n];
            breakLine.Append(point.Point3D);
          }
        }
        else
        {
          // Groups with arc information become linestrings, where each point becomes one arc or
          // straight element.
          Linestring ls = (Linestring)p.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.RawDataBlock).Add(typeof(Linestring).GUID);
          mII.AddMessage(LogReportMessageType.Information, StringTable.KofImporterMsg1 + pc.Name, ls.SerialNumber);
          ls.Color = System.Drawing.Color.LightCyan;
          ls.Layer = KOFUtilities.DetermineLayer("LIne", pc.Prefix + "_" + pc.LayerName, (Project)p);
          KofPoint[] points = pc.GetArray();
          rdb.RelatedObjects.Add(ls.SerialNumber);
          ls.Sharpness = DTMSharpness.MaximumValue;
          int kPCounter = 0;
          for (; kPCounter < points.Length; kPCounter++)
          {
            KofPoint point = points[kPCounter];
            if (point is KofArc)
            {
              double r = ((KofArc)point).R;
              circularspecifier = ElementFactory.Create(typeof(IArcSegment), typeof(IXYZLocation));
              IArcSegment arcsegment = (IArcSegment)circularspecifier;
              // The sign of the radius picks the side, for example -25 gives Direction.Right with
              // Radius 25, and 25 gives Left.
              if (r < 0.0)
              {
                arcsegment.LeftRight = Direction.Right;
              }
              else
              {
                arcsegment.LeftRight = Direction.Left;
              }
              arcsegment.Radius = Math.Abs(r);
              // Always takes the smaller of the two possible arcs through the points.
              arcsegment.LargeSmall = ArcLargeSmall.ArcSmaller;
              ((IXYZLocation)circularspecifier).Position = new Point3D(point.Point3D.X, point.Point3D.Y, point.Point3D.Z);
            }
            else
            {
              circularspecifier = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation));
              ((IXYZLocation)circularspecifier).Position = new Point3D(point.Point3D.X, point.Point3D.Y, point.Point3D.Z);
            }
            // Elements are appended in file order, one per point.
            ls.AppendElement(circularspecifier);
          }
        } 
      }
    }

    #region Helper

    /// <summary>
    /// Records warnings for lines that threw while being read.
    /// </summary>
    void WriteWarning(string e)
    {
      mWarnings.Add(e);
    }

    /// <summary>
    /// Records errors for a missing file or unparseable coordinates.
    /// </summary>
    void WriteError(string e)
    {
      mErrors.Add(e);
    }

    #endregion

    internal string Filename
    {
      get
      {
        return mFilename;
      }
    }

    internal int CurrentLine
    {
      get { return mCurrentLine; }
    }

    internal string[] MessageMessages
    {
      get
      {
        // Each property returns a new array, so callers get a snapshot and cannot change the
        // reader's lists.
        return this.mMessages.ToArray();
      }
    }

    internal string[] WarningMessages
    {
      get
      {
        return this.mWarnings.ToArray();
      }
    }

    internal string[] ErrorMessages
    {
      get
      {
        return this.mErrors.ToArray();
      }
    }

    internal PointContainer[] PointGroups
    {
      get { return this.mPointGroups.ToArray(); }
    }

    internal PointContainer[] LineGroups
    {
      get { return this.mLineGroups.ToArray(); }
    }

  }
}
