/*
 * Holds one digitized polyline of a cross-section frame together with its undo and redo history.
 * Point edits push CUndoRedoOperation entries onto m_oUndoOperations and clear m_oRedoOperations.
 * Undo walks back through entries until it reaches one marked as a transaction start, while Redo
 * replays one entry at a time. Other methods look up points by position, by order along X or by
 * ID.
 */
namespace Brimeto.Vis.UI.PdfCommands
{
  using System.Collections.Generic;
  using System.Windows;
  using System.Linq;

  public class CLineData
  {
    public CLineData (CCrossSectionData oFrameData)
    {
      m_oFrameData = oFrameData;
    }

    /// <summary>
    /// The point is appended only when no existing point lies within SELECTION_TOLERANCE, but the
    /// undo entry is recorded and the redo history cleared in either case.
    /// </summary>
    virtual public void AddPoint (CPointData oNewPoint, bool bIsTransactionStart)
    {
      try
      {
        if (!_ContainsPoint(oNewPoint))
          m_oPoints.Add(oNewPoint);
        m_oUndoOperations.Add(new CUndoRedoOperation(oNewPoint, CUndoRedoOperation.OPERATION.Add, bIsTransactionStart));
        m_oRedoOperations.Clear();
      }
      catch (System.Exception)
      {
      }
    }

    /// <summary>
    /// Each axis is compared separately, so the match area is a square around the new point, not a
    /// circle.
    /// </summary>
    protected virtual bool _ContainsPoint (CPointData oNewPoint)
    {
      foreach (CPointData oPoint in m_oPoints)
      {
        if (System.Math.Abs(oPoint.m_nX - oNewPoint.m_nX) <= CONSTANTS.SELECTION_TOLERANCE &&
            System.Math.Abs(oPoint.m_nY - oNewPoint.m_nY) <= CONSTANTS.SELECTION_TOLERANCE)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Removes every point whose Euclidean distance from the given position is strictly less than
    /// nWithinRadius. Matches are collected first so that m_oPoints is not changed while it is
    /// being indexed.
    /// </summary>
    virtual public void RemovePoint (System.Windows.Point oNewPoint, double nWithinRadius)
    {
      try
      {
        List<CPointData>  oPointsToRemove = new List<CPointData>();
        for (int nIndex = 0; nIndex < m_oPoints.Count; nIndex++)
        {
          CPointData  oPoint = m_oPoints[nIndex];
          var  oVector = oNewPoint - new System.Windows.Point(oPoint.m_nX, oPoint.m_nY);
          if (oVector.Length >= nWithinRadius)
            continue;
          oPointsToRemove.Add(oPoint);
        }
        // Each removal records its own entry with the transaction flag false, so a later Undo
        // restores all of them and carries on back to the previous transaction start.
        foreach (var oPoint in oPointsToRemove)
          _RemovePoint(oPoint);
      }
      catch (System.Exception)
      {
      }
    }

    protected virtual void _RemovePoint(CPointData oPoint)
    {
      try
      {
        m_oUndoOperations.Add(new CUndoRedoOperation(oPoint, CUndoRedoOperation.OPERATION.Remove, false));
        m_oRedoOperations.Clear();
        m_oPoints.Remove(oPoint);
      }
      catch (System.Exception)
      {
      }
    }

    /// <summary>
    /// The entry is flagged as a transaction start, so one Undo restores just this point.
    /// </summary>
    virtual public void RemoveLastPoint()
    {
      if (m_oPoints.Count > 0)
      {
        m_oUndoOperations.Add(new CUndoRedoOperation(m_oPoints[m_oPoints.Count - 1], CUndoRedoOperation.OPERATION.Remove, true));
        m_oPoints.RemoveAt(m_oPoints.Count - 1);
        m_oRedoOperations.Clear();
      }
    }

    /// <summary>
    /// Reverses entries from the newest back and moves each one to the redo list, stopping after
    /// the first entry flagged as a transaction start. If no entry is flagged, it empties the whole
    /// history. An undone removal re-adds the point at the end of m_oPoints.
    /// </summary>
    virtual public void Undo()
    {
      CUndoRedoOperation oUndoRedoOperation;
      do
      {
        if (m_oUndoOperations.Count == 0)
          return;
        oUndoRedoOperation = m_oUndoOperations[m_oUndoOperations.Count - 1];
        if( oUndoRedoOperation.m_nOperation == CUndoRedoOperation.OPERATION.Add)
          m_oPoints.Remove(oUndoRedoOperation.m_oPoint);
        else
          m_oPoints.Add(oUndoRedoOperation.m_oPoint);
        m_oRedoOperations.Add(oUndoRedoOperation);
        m_oUndoOperations.RemoveAt(m_oUndoOperations.Count - 1);
      } while (!oUndoRedoOperation.m_bIsTransactionStart);
    }

    /// <summary>
    /// Replays only the newest redo entry, whatever its transaction flag.
    /// </summary>
    virtual public void Redo()
    {
      if (m_oRedoOperations.Count == 0)
        return;
      CUndoRedoOperation oUndoRedoOperation = m_oRedoOperations[m_oRedoOperations.Count - 1];
      if (oUndoRedoOperation.m_nOperation == CUndoRedoOperation.OPERATION.Add)
        m_oPoints.Add(oUndoRedoOperation.m_oPoint);
      else
        m_oPoints.Remove(oUndoRedoOperation.m_oPoint);
      m_oUndoOperations.Add(oUndoRedoOperation);
      m_oRedoOperations.RemoveAt(m_oRedoOperations.Count - 1);
    }
    
    /// <summary>
    /// Copies the layer identity and clones each point, binding the copy to oCsData. The undo and
    /// redo histories of the copy start empty.
    /// </summary>
    virtual public CLineData Clone (CCrossSectionData oCsData)
    {
      CLineData   oLineData = new CLineData(oCsData);
      oLineData.m_nLayerID = this.m_nLayerID;
      oLineData.m_sLayerName = this.m_sLayerName != null ? (string)this.m_sLayerName.Clone() : null;
      oLineData.m_sCyrarexLayerName = this.m_sCyrarexLayerName != null ? (string)this.m_sCyrarexLayerName.Clone() : null;
      oLineData.m_nCyrarexLayerSerialNum = this.m_nCyrarexLayerSerialNum;

      foreach (var oPoint in this.m_oPoints)
        oLineData.m_oPoints.Add(oPoint.Clone());
      return oLineData;
    }

    /// <summary>
    /// Sorts a copy of the points by X and requires both coordinates to equal exactly those of the
    /// point with the smallest X. For X values 5, 2 and 9, only the point at X 2 qualifies.
    /// </summary>
    virtual public bool IsFirstPoint(CPointData oPoint)
    {
      var oSortedPoints = m_oPoints.OrderBy(o => o.m_nX).ToList();
      if (oSortedPoints.Count == 0)
        return false;
      var oFirst = oSortedPoints[0];
      if (oPoint.m_nX != oFirst.m_nX)
        return false;
      if (oPoint.m_nY != oFirst.m_nY)
        return false;
      return true;
    }

    virtual public bool IsLastPoint(CPointData oPoint)
    {
      var oSortedPoints = m_oPoints.OrderBy(o => o.m_nX).ToList();
      if (oSortedPoints.Count == 0)
        return false;
      var oLast = oSortedPoints[oSortedPoints.Count- 1];
      if (oPoint.m_nX != oLast.m_nX)
        return false;
      if (oPoint.m_nY != oLast.m_nY)
        return false;
      return true;
    }

    /// <summary>
    /// Looks only at the last three points. X values 1, 3, 4 rise strictly and give
    /// COUNTER_CLOCK_WISE, 4, 3, 1 give CLOCK_WISE, and any tie or change of direction gives NONE.
    /// </summary>
    virtual public EXTRACTION_DIRECTION GetExtractionDirection ()
    {
      if (m_oPoints.Count < 3)
        return EXTRACTION_DIRECTION.NONE;
      var oPointA = m_oPoints[m_oPoints.Count - 3];
      var oPointB = m_oPoints[m_oPoints.Count - 2];
      var oPointC = m_oPoints[m_oPoints.Count - 1];
      if (oPointA.m_nX < oPointB.m_nX && oPointB.m_nX < oPointC.m_nX)
        return EXTRACTION_DIRECTION.COUNTER_CLOCK_WISE;
      if (oPointA.m_nX > oPointB.m_nX && oPointB.m_nX > oPointC.m_nX)
        return EXTRACTION_DIRECTION.CLOCK_WISE;
      return EXTRACTION_DIRECTION.NONE;
    }

    /// <summary>
    /// Removes the first point with this ID directly, without touching the undo or redo lists.
    /// </summary>
    virtual public void RemovePoint (System.Guid nPointID)
    {
      var  oPoint = m_oPoints.FirstOrDefault(a => a.m_nPointID == nPointID);
      if( oPoint != null )
        m_oPoints.Remove(oPoint);     
    }

    /// <summary>
    /// Returns the index of the first point lying strictly within ZONE_THRESHOLD on both axes, or
    /// -1 when no point matches.
    /// </summary>
    virtual public int GetPointIndex (System.Windows.Point oPoint)
    {
      try
      {
        return m_oPoints.FindIndex(a => (System.Math.Abs(a.m_nX - oPoint.X) < CONSTANTS.ZONE_THRESHOLD && System.Math.Abs(a.m_nY - oPoint.Y) < CONSTANTS.ZONE_THRESHOLD));
      }
      catch (System.Exception)
      {
        return -1;
      }
    }

    public CCrossSectionData          m_oFrameData;
    public string                     m_sLayerName;
    public string                     m_sCyrarexLayerName;
    public uint                       m_nCyrarexLayerSerialNum;
    public System.Guid                m_nLayerID              = System.Guid.NewGuid();
    public List<CPointData>           m_oPoints               = new List<CPointData>();
    public List<CUndoRedoOperation>   m_oUndoOperations       = new List<CUndoRedoOperation>();
    public List<CUndoRedoOperation>   m_oRedoOperations       = new List<CUndoRedoOperation>();
  }
}
