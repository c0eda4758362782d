/*
 * Holds one cross-section frame: a canvas rectangle, five grid values and the digitized lines,
 * each line pointing back to this frame. Clone builds a deep copy bound to the image info passed
 * in.
 */
using System.Collections.Generic;
using System.Windows;

namespace Brimeto.Vis.UI.PdfCommands
{

  public class CCrossSectionData
  {
    public CCrossSectionData (CImageInfo oImageInfo)
    {
      m_oImageInfo = oImageInfo;
    }

    /// <summary>
    /// The copy gets a fresh m_nFrameID from its field initializer and leaves m_bIsNewFrame false,
    /// because neither is copied. Each line is cloned with the new frame as its owner.
    /// </summary>
    virtual public CCrossSectionData Clone (CImageInfo oImageInfo)
    {
      //copy deep
      CCrossSectionData  oCrossSection = new CCrossSectionData(oImageInfo);
      oCrossSection.m_nGridTop = this.m_nGridTop.Clone();
      oCrossSection.m_nStation = this.m_nStation.Clone();
      oCrossSection.m_nGridLeft = this.m_nGridLeft.Clone();
      oCrossSection.m_nGridBottom = this.m_nGridBottom.Clone();
      oCrossSection.m_nGridRight = this.m_nGridRight.Clone();
      oCrossSection.m_oCanvasRect = new Rect(this.m_oCanvasRect.TopLeft, this.m_oCanvasRect.BottomRight);
      foreach (var oLine in this.m_oLineData )
        oCrossSection.m_oLineData.Add(oLine.Clone( oCrossSection ) );

      return oCrossSection;
    }

    public Rect                 m_oCanvasRect;
    public CGridValue           m_nGridLeft             = new CGridValue();
    public CGridValue           m_nGridTop              = new CGridValue();
    public CGridValue           m_nGridRight            = new CGridValue();
    public CGridValue           m_nGridBottom           = new CGridValue();
    public CGridValue           m_nStation              = new CGridValue();
    public List<CLineData>      m_oLineData             = new List<CLineData>();
    public System.Guid          m_nFrameID              = System.Guid.NewGuid();
    public CImageInfo           m_oImageInfo;
    public bool                 m_bIsNewFrame;
  }
}
