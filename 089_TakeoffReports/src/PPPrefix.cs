using System;

namespace Takeoff.Reports
{
  public class PPPrefix
  {
    private string           mPrefix;
    private string           mSuffix;
    private bool             mSelected;
    private double           mVOffset;
    private int              mLineNo;
    
    public PPPrefix()
    {
      mPrefix     = "";
      mSuffix     = "";
      mSelected   = false;
      mVOffset    = 0.0;
      mLineNo     = 0;
    }

    //
    // Constructors
    //
    // The prefix constructor sets the prefix, suffix and line number.
    //
    // Constructor parameters are:
    //     The prefix of the point - string
    //     The suffix of the point - string
    //     The line number the prefix was found on - integer, defaults to 0
    //
    
    public PPPrefix(string prefix, string suffix, int lineNo = 0)
    {
      mPrefix     = prefix;
      mSuffix     = suffix;
      mSelected   = false;
      mVOffset    = 0.0;
      mLineNo     = lineNo;
    }
    
    public bool Same(PPPrefix inPP)
    {
      if (this.mPrefix.Length == 0 && this.mSuffix.Length == 0 && inPP.Prefix.Length == 0 && inPP.Suffix.Length == 0)
      {
        if (this.mLineNo == inPP.LineNo)
        {
          return true;
        }
      }
      else
      {
        if (this.mPrefix == inPP.Prefix && this.mSuffix == inPP.Suffix)
        {
          return true;
        }
      }
      return false;
    }

    //
    // Prefix property accessors
    //
    // The prefix property accessors allow the prefix to be accessed via a string.
    //
    // The "get" method just returns the string representing the prefix.
    //
    // The "set" method sets the prefix.
    //
    
    public string Prefix
    {
      get
      {
        return mPrefix;
      }
      set
      {
        mPrefix = value;
      }
    }
    
    //
    // Suffix property accessors
    //
    // The suffix property accessors allow the suffix to be accessed via a string.
    //
    // The "get" method just returns the string representing the suffix.
    //
    // The "set" method sets the suffix.
    //
    
    public string Suffix
    {
      get
      {
        return mSuffix;
      }
      set
      {
        mSuffix = value;
      }
    }
    
    //
    // Selected property accessors
    //
    // The selected property accessors allow the selected property to be accessed via a boolean.
    //
    // The "get" method just returns the boolean representing the selected property.
    //
    // The "set" method sets whether the prefix is the selected prefix.
    //
    
    public bool Selected
    {
      get
      {
        return mSelected;
      }
      set
      {
        mSelected = value;
      }
    }
    
    //
    // LineNo property accessors
    //
    // The LineNo property accessors allow the line number to be accessed via an integer.
    //
    // The "get" method just returns the integer representing the LineNo property.
    //
    // The "set" method sets the LineNo of the point.
    //
    
    public int LineNo
    {
      get
      {
        return mLineNo;
      }
      set
      {
        mLineNo = value;
      }
    }
    
    //
    // VerticalOffset property accessors
    //
    // The VerticalOffset property accessors allow the vertical offset property to be accessed via a double.
    //
    // The "get" method just returns the double representing the VerticalOffset property.
    //
    // The "set" method sets the vertical offset of the point.
    //
    
    public double VerticalOffset
    {
      get
      {
        return mVOffset;
      }
      set
      {
        mVOffset = value;
      }
    }

    public override string ToString()
    {
      string s;
      string u = Brimeto.Vce.Utilities.AssemblyContext.GetResourceString("Undefined prefix/suffix", true);
      if (mPrefix.Length == 0 && mSuffix.Length > 0)
      {
        s = u + mSuffix;
      }
      else if (mPrefix.Length > 0 && mSuffix.Length == 0)
      {
        s = mPrefix + u;
      }
      else if (mPrefix.Length > 0 && mSuffix.Length > 0)
      {
        s = mPrefix + u + mSuffix;
      }
      else if (mPrefix.Length == 0 && mSuffix.Length == 0 && mLineNo > 0)
      {
        s = String.Format(Brimeto.Vce.Utilities.AssemblyContext.GetResourceString("Undefined prefix/suffix at line {0}", true), mLineNo + 1);
      }
      else
      {
        s = u;
      }
      return s;
    }
  }
}
