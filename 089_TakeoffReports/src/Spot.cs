/*
 * Pairs a located spot (a leader, closed linework, crossing linework, CAD point or an X/+ text
 * symbol) with the nearby text that labels it, so its elevation and position can be reported. Each
 * candidate TextInfo is passed to CheckDistance, or to CheckDBOrder for serial-number matching.
 * Distances from the spot's point, or from its polyseg, go through UpdateClosestText, which keeps
 * a closest text and a runner-up per spot. Another spot assigned as CloseSpot is compared in the
 * parameterless CheckDistance, which clears or swaps texts between the two. IsValid, Location and
 * Elevation then read the outcome.
 */
using System;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;

namespace Takeoff.Reports
{
  /// <summary>
  /// Matching state for one spot. The readonly fields fix what the spot is, while text, nextText
  /// and their distances and weights change as candidates are scored.
  /// </summary>
  public class Spot
  {
    /// <summary>
    /// Both casts are unchecked, so entity must implement ISnapIn and IHorizontalPolyseg. leader
    /// stays null unless the entity is a Leader, and a non-null leader switches on the
    /// leader-specific paths.
    /// </summary>
    public Spot(SpotIndicator type, IPolyseg entity)
    {
      this.type = type;
      this.leader = (entity as Leader);
      this.snapIn = (ISnapIn)entity;
      this.polySeg = ((IHorizontalPolyseg)entity).ComputePolySeg();
    }

    /// <summary>
    /// The polyseg is the symbol's text box. Only an Origin spot counts its own text as the matched
    /// label from the start.
    /// </summary>
    public Spot(SpotIndicator type, TextInfo entity)
    {
      this.type = type;
      this.symbolText = entity;
      if (type == SpotIndicator.Origin)
      {
        this.text = entity;
      }
      this.polySeg = this.symbolText.TextBox;
    }

    /// <summary>
    /// A spot built here has no polyseg, so it can only be matched by point distance.
    /// </summary>
    public Spot(Brimeto.Vce.ForeignCad.Point point)
    {
      this.type = SpotIndicator.CADPoint;
      this.snapIn = point;
    }

    /// <summary>
    /// Reads the matched text's elevation, so a text must already be assigned. IsValid checks for
    /// one.
    /// </summary>
    public double Elevation
    {
      get
      {
        return this.text.Elevation;
      }
    }

    public bool Used
    {
      get
      {
        return this.used;
      }
      set
      {
        this.used = value;
      }
    }

    /// <summary>
    /// The first spot assigned is kept. A later, different spot replaces it only when that spot's
    /// closestDistance is below this spot's own closestDistance.
    /// </summary>
    public Spot CloseSpot
    {
      get
      {
        return this.closeSpot;
      }
      set
      {
        if (this.closeSpot == null)
        {
          this.closeSpot = value;
        }
        else if (this.closeSpot != value && value.closestDistance < this.closestDistance)
        {
          this.closeSpot = value;
        }
      }
    }

    /// <summary>
    /// With a text, the spot is valid unless it is a cross without an intersection or the text lies
    /// more than 28 text heights away (height 2.0 allows up to 56.0). Without a text, only closed
    /// linework or a recorded cross is valid.
    /// </summary>
    public bool IsValid
    {
      get
      {
        bool flag = false;
        if (this.text != null)
        {
          flag = true;
        }
        if (flag && this.type == SpotIndicator.LineworkCross && this.crossEntity == null)
        {
          flag = false;
        }
        if (flag)
        {
          if (this.closestDistance > this.text.Text.Height * 28.0)
          {
            flag = false;
          }
        }
        else if (this.type == SpotIndicator.ClosedLinework)
        {
          flag = true;
        }
        else if (this.type == SpotIndicator.LineworkCross && this.crossEntity != null)
        {
          flag = true;
        }
        return flag;
      }
    }

    public TextInfo Text
    {
      get
      {
        return this.text;
      }
    }

    public TextInfo TextNext
    {
      get
      {
        return this.nextText;
      }
    }

    /// <summary>
    /// A leader uses its first node. Other linework with a text uses whichever end node lies
    /// farther from the text box centre by Line2D.Length2, so the end away from the label is taken.
    /// </summary>
    private bool TryGetLeaderPoint(out Brimeto.Vce.Geometry.Point3D point)
    {
      point = new Brimeto.Vce.Geometry.Point3D();
      if (this.leader != null)
      {
        if (this.polySeg == null || this.polySeg.FirstNode == null)
        {
          return false;
        }
        point = this.polySeg.FirstNode.Point;
        return true;
      }
      else
      {
        if (this.text == null)
        {
          return false;
        }
        if (this.polySeg == null || this.polySeg.FirstNode == null || this.polySeg.LastNode == null)
        {
          return false;
        }
        Brimeto.Vce.Geometry.Point3D firstNode = this.polySeg.FirstNode.Point;
        Brimeto.Vce.Geometry.Point3D lastNode = this.polySeg.LastNode.Point;
        Brimeto.Vce.Geometry.Point3D centerBox = this.text.CenterBox;
        double length = Brimeto.Vce.Geometry.Line2D.Length2(ref centerBox, ref firstNode);
        double length2 = Brimeto.Vce.Geometry.Line2D.Length2(ref centerBox, ref lastNode);
        point = (length > length2 ? firstNode : lastNode);
        return true;
      }
    }

    /// <summary>
    /// The matched text's alignment point wins over any geometry. Without a text the point depends
    /// on the type, and a type with no usable source yields the default point.
    /// </summary>
    public Brimeto.Vce.Geometry.Point3D Location
    {
      get
      {
        Brimeto.Vce.Geometry.Point3D result = default(Brimeto.Vce.Geometry.Point3D);
        if (this.text != null)
        {
          result = this.text.Text.AlignmentPoint;
        }
        else
        {
          SpotIndicator spotIndicator = this.type;
          if (spotIndicator != SpotIndicator.LineworkLeader)
          {
            switch (spotIndicator)
            {
              case SpotIndicator.TextX:
                result = this.symbolText.Center('X');
                break;
              case SpotIndicator.TextPlusSign:
                result = this.symbolText.Center('+');
                break;
              case SpotIndicator.ClosedLinework:
                {
                  Brimeto.Vce.ForeignCad.Circle circle = this.snapIn as Brimeto.Vce.ForeignCad.Circle;
                  if (circle != null)
                  {
                    result = circle.CenterPoint;
                  }
                  else
                  {
                    double totalArea;
                    Side side;
                    // Non-circular closed linework takes the point returned by the polyseg area
                    // computation. The area and side are discarded.
                    this.polySeg.Area(out totalArea, out result, out side);
                  }
                  break;
                }
              case SpotIndicator.CADPoint:
                {
                  Brimeto.Vce.ForeignCad.Point point = this.snapIn as Brimeto.Vce.ForeignCad.Point;
                  if (point != null)
                  {
                    result = point.Point0;
                  }
                  else
                  {
                    BlockReference blockReference = this.snapIn as BlockReference;
                    if (blockReference != null)
                    {
                      result = blockReference.InsertionPoint;
                    }
                  }
                  break;
                }
              case SpotIndicator.LineworkCross:
                if (this.crossEntity != null)
                {
                  result = this.crossPoint;
                }
                break;
            }
          }
          else
          {
            Brimeto.Vce.Geometry.Point3D lastNode;
            if (this.TryGetLeaderPoint(out lastNode))
            {
              result = lastNode;
            }
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Supplies a single point for point-distance matching. Leaders and non-circular closed
    /// linework return false, so CheckDistance falls back to projecting onto the polyseg. Symbol
    /// texts use the box centre here, whereas Location uses the character centre.
    /// </summary>
    private bool TryGetPoint(out Brimeto.Vce.Geometry.Point3D point3D)
    {
      if (this.type == SpotIndicator.LineworkCross && this.crossEntity != null)
      {
        point3D = this.crossPoint;
        return true;
      }
      if (this.type == SpotIndicator.CADPoint)
      {
        Brimeto.Vce.ForeignCad.Point point = this.snapIn as Brimeto.Vce.ForeignCad.Point;
        if (point != null)
        {
          point3D = point.Point0;
          return true;
        }
        BlockReference blockReference = this.snapIn as BlockReference;
        if (blockReference != null)
        {
          point3D = blockReference.InsertionPoint;
          return true;
        }
      }
      if (this.type == SpotIndicator.ClosedLinework)
      {
        Brimeto.Vce.ForeignCad.Circle circle = this.snapIn as Brimeto.Vce.ForeignCad.Circle;
        if (circle != null)
        {
          point3D = circle.CenterPoint;
          return true;
        }
      }
      if (this.type == SpotIndicator.TextPlusSign || this.type == SpotIndicator.TextX)
      {
        point3D = this.symbolText.CenterBox;
        return true;
      }
      point3D = new Brimeto.Vce.Geometry.Point3D();
      return false;
    }

    /// <summary>
    /// Matches by drawing order instead: keeps the text whose entity serial number is nearest to
    /// this spot's entity serial, or to the symbol text's. serialDifference starts at the uint
    /// maximum, so the first text is always taken, and ties keep the earlier text.
    /// </summary>
    public void CheckDBOrder(TextInfo text)
    {
      ISnapIn snapIn = this.snapIn;
      if (snapIn == null)
      {
        snapIn = (this.symbolText as ISnapIn);
      }
      ISnapIn snapIn2 = snapIn;
      if (snapIn2 == null)
      {
        return;
      }
      uint num = (uint)Math.Abs((long)(((IUnique)snapIn2).SerialNumber - ((EntityBase)text.Text).SerialNumber));
      if (num < this.serialDifference)
      {
        this.serialDifference = num;
        this.text = text;
      }
    }

    /// <summary>
    /// Sets text as the closest match and resets all scoring and the CloseSpot link. Passing null
    /// clears the match. Because closestDistance becomes zero, a later candidate at a positive
    /// distance can only become the next text, so a leader's own annotation stays in place.
    /// </summary>
    public void SetTextInfo(TextInfo text)
    {
      this.closestDistance = 0.0;
      this.nextDistance = 0.0;
      this.closeSpot = null;
      this.nextWeight = 0;
      this.closestWeight = 0;
      this.nextText = null;
      this.text = text;
    }

    /// <summary>
    /// The ratio is closestDistance / dDistance. A lighter candidate more than five times farther
    /// away is ignored. A candidate that is not closer goes to the runner-up check. A closer one
    /// takes over, and the old closest is offered as runner-up. Example: from the initial 47.0, a
    /// text at 10.0 gives ratio 4.7 and becomes closest, while one at 60.0 is passed on and dropped
    /// because no text is set yet.
    /// </summary>
    private void UpdateClosestText(TextInfo candidate, double dDistance, short weight)
    {
      double num = this.closestDistance / dDistance;
      if (weight < this.closestWeight && num < 0.2)
      {
        return;
      }
      if (dDistance >= this.closestDistance && (num <= 24.0 || weight <= this.nextWeight))
      {
        this.UpdateNextClosestText(candidate, dDistance, weight);
        return;
      }
      TextInfo textInfo = this.text;
      double previousDistance = this.closestDistance;
      short previousWeight = this.closestWeight;
      this.text = candidate;
      this.closestDistance = dDistance;
      this.closestWeight = weight;
      this.UpdateNextClosestText(textInfo, previousDistance, previousWeight);
    }

    /// <summary>
    /// Applies the same ratio rule against nextDistance. The runner-up is never null and never the
    /// closest text, and it is recorded only once a closest text exists. A candidate replaces it
    /// when nearer than the current runner-up, which also covers the ratio-above-24 case.
    /// </summary>
    public void UpdateNextClosestText(TextInfo text, double dDistance, short weight)
    {
      if (text == null || this.text == null || text == this.text)
      {
        return;
      }
      double num = this.nextDistance / dDistance;
      if (weight < this.nextWeight && num < 0.2)
      {
        return;
      }
      if (dDistance < this.nextDistance || (num > 24.0 && weight > this.nextWeight))
      {
        this.nextText = text;
        this.nextDistance = dDistance;
        this.nextWeight = weight;
      }
    }

    /// <summary>
    /// Weighted variant: start, box centre and end add 4, 6 and 4 to the weight (up to 14) when
    /// they project onto the polyseg. The smallest projection distance is the one scored.
    /// </summary>
    public void CheckDistanceOld(TextInfo text)
    {
      if (this.leader != null && ((EntityBase)text.Text).SerialNumber == this.leader.AnnotationSerial)
      {
        this.SetTextInfo(text);
        return;
      }
      Brimeto.Vce.Geometry.Point3D point;
      if (this.TryGetPoint(out point))
      {
        Brimeto.Vce.Geometry.Point3D textPoint = text.StartPoint;
        double length = Brimeto.Vce.Geometry.Line2D.Length(ref point, ref textPoint);
        this.UpdateClosestText(text, length, 0);
        textPoint = text.EndPoint;
        length = Brimeto.Vce.Geometry.Line2D.Length(ref point, ref textPoint);
        this.UpdateClosestText(text, length, 0);
        textPoint = text.CenterBox;
        length = Brimeto.Vce.Geometry.Line2D.Length(ref point, ref textPoint);
        this.UpdateClosestText(text, length, 0);
        return;
      }
      if (this.polySeg == null)
      {
        return;
      }
      short weight = 0;
      // The cap equals the initial closestDistance, so a hit farther than 47.0 is scored as 47.0.
      double minDistance = 47.0;
      Segment segment;
      double station;
      Brimeto.Vce.Geometry.Point3D onPoint;
      double offset;
      Vector3D vector3D;
      double distance;
      Side side;
      if (this.polySeg.FindPointFromPoint(text.StartPoint, out segment, out station, out onPoint, out offset, out vector3D, out distance, out side))
      {
        weight += 4;
        if (distance < minDistance)
        {
          minDistance = distance;
        }
      }
      if (this.polySeg.FindPointFromPoint(text.CenterBox, out segment, out station, out onPoint, out offset, out vector3D, out distance, out side))
      {
        weight += 6;
        if (distance < minDistance)
        {
          minDistance = distance;
        }
      }
      if (this.polySeg.FindPointFromPoint(text.EndPoint, out segment, out station, out onPoint, out offset, out vector3D, out distance, out side))
      {
        weight += 4;
        if (distance < minDistance)
        {
          minDistance = distance;
        }
      }
      if (weight > 0)
      {
        this.UpdateClosestText(text, minDistance, weight);
      }
    }

    /// <summary>
    /// Scores one candidate text. A leader's own annotation, matched by serial number, is taken
    /// outright. Otherwise start, box centre and end are each scored. Feeding the same text three
    /// times leaves its smallest distance, because a repeat at a larger distance is rejected as
    /// equal to the closest text.
    /// </summary>
    public void CheckDistance(TextInfo text)
    {
      if (this.leader != null && ((EntityBase)text.Text).SerialNumber == this.leader.AnnotationSerial)
      {
        this.SetTextInfo(text);
        return;
      }
      Brimeto.Vce.Geometry.Point3D point;
      if (this.TryGetPoint(out point))
      {
        Brimeto.Vce.Geometry.Point3D startPoint = text.StartPoint;
        double distanceSum = Brimeto.Vce.Geometry.Line2D.Length(ref point, ref startPoint);
        this.UpdateClosestText(text, distanceSum, 0);
        startPoint = text.CenterBox;
        distanceSum = Brimeto.Vce.Geometry.Line2D.Length(ref point, ref startPoint);
        this.UpdateClosestText(text, distanceSum, 0);
        startPoint = text.EndPoint;
        distanceSum = Brimeto.Vce.Geometry.Line2D.Length(ref point, ref startPoint);
        this.UpdateClosestText(text, distanceSum, 0);
        return;
      }
      if (this.polySeg == null)
      {
        return;
      }
      // Weight is how many of the three points project onto the linework, and the distance is
      // their mean. Hits at 2.0 and 4.0 give weight 2 and distance 3.0. If none project, the text
      // is ignored.
      short hitCount = 0;
      double meanDistance = 0.0;
      Brimeto.Vce.Geometry.Point3D point2 = text.StartPoint;
      Segment segment;
      double s;
      Brimeto.Vce.Geometry.Point3D point3;
      double offset;
      Vector3D vector3D;
      double distance;
      Side side;
      if (this.polySeg.FindPointFromPoint(point2, out segment, out s, out point3, out offset, out vector3D, out distance, out side))
      {
        hitCount += 1;
        meanDistance += distance;
      }
      point2 = text.CenterBox;
      if (this.polySeg.FindPointFromPoint(point2, out segment, out s, out point3, out offset, out vector3D, out distance, out side))
      {
        hitCount += 1;
        meanDistance += distance;
      }
      point2 = text.EndPoint;
      if (this.polySeg.FindPointFromPoint(point2, out segment, out s, out point3, out offset, out vector3D, out distance, out side))
      {
        hitCount += 1;
        meanDistance += distance;
      }
      if (hitCount > 0)
      {
        meanDistance /= hitCount;
        this.UpdateClosestText(text, meanDistance, hitCount);
      }
    }

    /// <summary>
    /// Promotes the runner-up to closest and demotes the old closest. Only texts and distances are
    /// swapped; the weights stay where they were.
    /// </summary>
    private void SwapNextText()
    {
      if (this.text == null || this.nextText == null)
      {
        return;
      }
      double num = this.closestDistance;
      TextInfo text = this.text;
      this.text = this.nextText;
      this.nextText = text;
      this.closestDistance = this.nextDistance;
      this.nextDistance = num;
    }

    /// <summary>
    /// Works from the distances and the CloseSpot link left by earlier scoring. With no runner-up,
    /// whichever spot is farther from its text (this one on a tie) loses its text entirely. With a
    /// runner-up on a point-based spot, if both spots share the same runner-up, the farther spot
    /// (this one on a tie) promotes its runner-up.
    /// </summary>
    public void CheckDistance()
    {
      Spot closeSpot = null;
      if (this.nextText == null)
      {
        closeSpot = this.closeSpot;
        if (closeSpot == null || closeSpot.text == null)
        {
          return;
        }
        if (this.closestDistance < closeSpot.closestDistance)
        {
          closeSpot.SetTextInfo(null);
          return;
        }
        this.SetTextInfo(null);
        return;
      }
      else if (!this.TryGetPoint(out _))
      {
        return;
      }
      else
      {
        closeSpot = this.closeSpot;
        if (closeSpot == null)
        {
          return;
        }
        if (this.nextText != closeSpot.TextNext)
        {
          return;
        }
        if (this.closestDistance < closeSpot.closestDistance)
        {
          closeSpot.SwapNextText();
          return;
        }
        this.SwapNextText();
        return;
      }
    }

    /// <summary>
    /// Records the first crossing with other linework. This happens only for a cross spot that has
    /// none yet, and only when its polyseg meets ps in at least one point. The first intersection
    /// becomes the spot's location and makes the spot valid even without a text.
    /// </summary>
    public bool AddCross(IPolyseg entity, PolySeg ps)
    {
      if (this.type != SpotIndicator.LineworkCross)
      {
        return false;
      }
      if (this.crossEntity != null)
      {
        return false;
      }
      Intersections intersections = new Intersections();
      if (!this.polySeg.Intersect(ps, intersections))
      {
        return false;
      }
      if (intersections.Count <= 0)
      {
        return false;
      }
      this.crossPoint = intersections[0].Point;
      this.crossEntity = entity;
      return true;
    }

    /// <summary>
    /// Linework and point spots return their own entity, a cross spot included, rather than the
    /// crossed one. Text symbols return their text entity, and other types such as Origin return
    /// null.
    /// </summary>
    public ISnapIn Entity
    {
      get
      {
        ISnapIn result = null;
        SpotIndicator spotIndicator = this.type;
        if (spotIndicator != SpotIndicator.LineworkLeader && spotIndicator != SpotIndicator.CADPoint && spotIndicator != SpotIndicator.ClosedLinework && spotIndicator != SpotIndicator.LineworkCross)
        {
          if (spotIndicator == SpotIndicator.TextPlusSign || spotIndicator == SpotIndicator.TextX)
          {
            result = this.symbolText.Text;
          }
        }
        else
        {
          result = this.snapIn;
        }
        return result;
      }
    }

    /// <summary>
    /// Only leaders or closed linework of the same type can be duplicates. Both polysegs need equal
    /// node counts and pairwise duplicate points in the same order, so a reversed copy does not
    /// count.
    /// </summary>
    internal bool IsDuplicate(Spot other)
    {
      if (this.type != other.type)
      {
        return false;
      }
      if (this.type != SpotIndicator.LineworkLeader && this.type != SpotIndicator.ClosedLinework)
      {
        return false;
      }
      if (this.polySeg == null || other.polySeg == null)
      {
        return false;
      }
      if (this.polySeg.NumberOfNodes != other.polySeg.NumberOfNodes)
      {
        return false;
      }
      Node node = this.polySeg.FirstNode;
      Node node2 = other.polySeg.FirstNode;
      while (node != null && node2 != null)
      {
        Brimeto.Vce.Geometry.Point3D point = node.Point;
        Brimeto.Vce.Geometry.Point3D point2 = node2.Point;
        if (!Brimeto.Vce.Geometry.Point3D.IsDuplicate(ref point, ref point2))
        {
          return false;
        }
        node = node.Next;
        node2 = node2.Next;
      }
      return true;
    }

    private readonly SpotIndicator type;

    private readonly ISnapIn snapIn;

    private readonly Leader leader;

    /// <summary>
    /// Set once by AddCross. A non-null value marks a cross spot as located.
    /// </summary>
    private IPolyseg crossEntity;

    private readonly PolySeg polySeg;

    private readonly TextInfo symbolText;

    /// <summary>
    /// The current matched label; null means no match.
    /// </summary>
    private TextInfo text;

    /// <summary>
    /// Starts at 47.0, so no first text at or beyond that distance can become closest.
    /// </summary>
    private double closestDistance = 47.0;

    private short closestWeight;

    /// <summary>
    /// Runner-up text, used by CheckDistance() when settling with CloseSpot.
    /// </summary>
    private TextInfo nextText;

    private double nextDistance = 47.0;

    private short nextWeight;

    /// <summary>
    /// Competing spot, set through CloseSpot and cleared by SetTextInfo.
    /// </summary>
    private Spot closeSpot;

    /// <summary>
    /// Smallest serial gap seen so far by CheckDBOrder.
    /// </summary>
    private uint serialDifference = 4294967295u;

    /// <summary>
    /// Valid only while crossEntity is non-null.
    /// </summary>
    private Brimeto.Vce.Geometry.Point3D crossPoint;

    private bool used;
  }
}
