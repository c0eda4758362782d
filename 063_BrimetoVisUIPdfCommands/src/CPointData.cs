/*
 * Holds one digitized point: its canvas coordinates, a type, a label and an ID.
 */
namespace Brimeto.Vis.UI.PdfCommands
{
  using System;
  using System.Windows;

  public class CPointData
  {
    /// <summary>
    /// Leaves m_nPointID at Guid.Empty; only the other constructor assigns a new ID.
    /// </summary>
    public CPointData ()
    {
    }

    public CPointData (Point oPoint, POINTTYPE nType, string sLabel)
    {
      m_nX = oPoint.X;
      m_nY = oPoint.Y;
      m_nType = nType;
      m_sLabel = sLabel;
      m_nPointID = Guid.NewGuid();
    }

    virtual public Point AsPoint ()
    {
      return new Point(this.m_nX, this.m_nY);
    }

    /// <summary>
    /// Keeps the same m_nPointID, so a clone and its source both match the same ID lookup.
    /// </summary>
    virtual public CPointData Clone ()
    {
      CPointData  oPointData = new CPointData();
      oPointData.m_nX = this.m_nX;
      oPointData.m_nY = this.m_nY;
      oPointData.m_nType = this.m_nType;
      oPointData.m_sLabel = this.m_sLabel;
      oPointData.m_nPointID = this.m_nPointID;
      return oPointData;
    }

    public double               m_nX;
    public double               m_nY;
    public POINTTYPE            m_nType;
    public string               m_sLabel;
    public Guid                 m_nPointID              = Guid.Empty;
  }

}
