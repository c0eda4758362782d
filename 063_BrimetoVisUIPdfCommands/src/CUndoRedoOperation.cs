/*
 * Records one point added to or removed from a line, and whether that entry begins a transaction
 * that Undo reverts as a whole.
 */
namespace Brimeto.Vis.UI.PdfCommands
{
  public class CUndoRedoOperation
  {
    public enum OPERATION
    {
      Unknown = 0,
      Add = 1,
      Remove = 2,
    };
    
    public CUndoRedoOperation (CPointData oPoint, OPERATION nOperation, bool bIsTransactionStart)
    {
      m_bIsTransactionStart = true;
      m_oPoint = oPoint;
      m_nOperation = nOperation;
      m_bIsTransactionStart = bIsTransactionStart;
    }

    public OPERATION            m_nOperation;
    public CPointData           m_oPoint;
    public bool                 m_bIsTransactionStart;
  }
}
