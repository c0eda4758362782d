/*
 * Stores a grid or station value as text, plus a flag saying whether the value is assumed. Numbers
 * are read back from the text on demand, with a '+' splitting the leading value from a zone part.
 */
namespace Brimeto.Vis.UI.PdfCommands
{
  using ResourceMultilanguageString = StrongTypedStringTable;
  public class CGridValue
  {
    /// <summary>The text of a value not given.</summary>
    public const string STR_INVALIDVALUE = "---";

    virtual public void SetValue (string sValue, bool bIsAssumed)
    {
      m_sValue = sValue;
      m_bIsAssumed = bIsAssumed;
    }

    virtual public void SetValue(double nValue, bool bIsAssumed)
    {
      m_sValue = nValue.ToString();
      m_bIsAssumed = bIsAssumed;
    }

    virtual public string GetValueAsString ()
    {
      return m_sValue;
    }

    /// <summary>
    /// Only the part before the first '+' is parsed, after commas are removed: "1,234+50" gives
    /// 1234. Null, empty or unparsable text gives 0.
    /// </summary>
    virtual public double GetValueAsDouble ()
    {
      if (string.IsNullOrEmpty(m_sValue))
        return 0;
      string[] arr = m_sValue.Split('+');
      if (arr.Length < 1)
        return 0;
      string strFirst = arr[0];
      if (string.IsNullOrEmpty(strFirst))
        return 0;

      double dFirst;
      if (double.TryParse(strFirst.Replace(",", ""), out dFirst))
        return dFirst;

      return 0;
    }

    /// <summary>
    /// Reads the integer after the first '+': "12+3" gives 3, while "12", a negative zone or an
    /// unparsable zone gives 0.
    /// </summary>
    public int GetStationingZone()
    {
      if (string.IsNullOrEmpty(m_sValue))
        return 0;
      string[] arr = m_sValue.Split('+');
      if (arr.Length > 1)
      {
        if (int.TryParse(arr[1], out int m_iZone))
        {
          if (m_iZone < 0)
            return 0;
          return m_iZone;
        }
      }
      return 0;
    }

    virtual public bool IsAssumedValue ()
    {
      return m_bIsAssumed;
    }

    /// <summary>
    /// Picks the assumed or the non-assumed format string from the string table and inserts the raw
    /// text into it.
    /// </summary>
    public override string ToString ()
    {
      if (m_bIsAssumed)
        return string.Format(ResourceMultilanguageString.CGridValue_FormatAssumedValue, m_sValue);
      return string.Format(ResourceMultilanguageString.CGridValue_FormatNonAssumedValue, m_sValue);
    }
    
    virtual public CGridValue Clone ()
    {
      CGridValue oGridValue = new CGridValue();
      oGridValue.m_bIsAssumed = this.m_bIsAssumed;
      oGridValue.m_sValue = this.m_sValue;
      
      return oGridValue;
    }

    protected string            m_sValue;
    protected bool              m_bIsAssumed;
  }
}
