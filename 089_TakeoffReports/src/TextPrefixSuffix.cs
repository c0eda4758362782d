using System;
using System.Collections.Generic;

namespace Takeoff.Reports
{
  /// <summary>
  /// This class provides hepler functions for Text codes used in reports.
  /// Methods:
  /// <list type="bullet">
  ///     <item>Add - Adds the prefixes/suffixes of the numeric lines of a TextInfo object</item>
  ///     <item>Select - Marks an entry of the list as selected</item>
  ///     <item>Find - Finds an entry of the list</item>
  /// </list>
  /// </summary>
  public class TextPrefixSuffix
  {
    private List<PPPrefix> mPPList = new List<PPPrefix>();
    
    //
    // Constructor for a default prefix/suffix list
    //
    // The default constructor starts with an empty list of prefixes.
    //
    // No parameters are required.
    //
    
    public TextPrefixSuffix()
    {
    }
    
    //
    // Clear method
    //
    // Simply clears all of the entries in the list.
    //
    // No parameters are required.
    //

    public void Clear()
    {
      mPPList.Clear();
    }
    
    //
    // Count property
    //
    // Returns the number of objects in mPPList. 
    //
    // No parameters are required.

    public int Count
    {
      get
      {
        return mPPList.Count;
      }
    }
    
    //
    // GetList method
    //
    // Returns the list of PPPrefix objects. 
    //
    // No parameters are required.
    //

    public List<PPPrefix> GetList()
    {
      return mPPList;
    }

    //
    // Add an array of Text info lines
    //
    // The Add method adds all the new prefixes/suffixes found in the numeric lines of the text.
    // Returns true if any of them was already in the list.
    //
    // The only parameter is the text object containing the strings.
    //
    
    public bool Add(TextInfo text)
    {
      PPPrefix tpp;
      int      ln = -1;
      bool     anySel = false;
      
      foreach (TextLine tl in text.TextLines)
      {
        ln += 1;
        if (tl.IsValidNumber)
        {
          tpp = new PPPrefix(tl.Prefix, tl.Suffix, ln);
          if (Find(tpp) == null)
          {
            mPPList.Add(tpp);
          }
          else
          {
            anySel = true;
          }
        }
      }
      return anySel;
    }

    //
    // Select a PPPrefix in the list
    //
    // Marks a PPPrefix in the list as selected, out of range entries are ignored.
    //
    // The single parameter is the entry number for the desired PPPrefix
    //

    public void Select(int index)
    {
      if (index < 0 || index >= mPPList.Count)
      {
        return;
      }
      
      mPPList[index].Selected = true;
    }
    
    //
    // Find an entry in the list
    //
    // Find an entry in the list using entries strings, returns null if not found
    //
    // The parameters are the prefix, suffix and line number to locate
    //

    public PPPrefix Find(string prefix, string suffix, int lineNo = -1)
    {
      if (mPPList.Count == 0)
      {
        return null;
      }
      return Find(new PPPrefix(prefix, suffix, lineNo));
    }

    //
    // Find an PPPrefix object in the entry list
    //
    // Find an PPPrefix object in the entry list, returns null if not found
    //
    // The only parameter is the PPPrefix to locate
    //
    
    public PPPrefix Find(PPPrefix ppIn)
    {
      if (mPPList.Count == 0)
      {
        return null;
      }
      foreach (PPPrefix pp in mPPList)
      {
        if (pp.Same(ppIn))
        {
          return pp;
        }
      }
      return null;
    }
    
    // 
    // Find the selected prefix
    //
    // Find an PPPrefix object in the entry list that is also selected, returns null if not found.
    //
    // The only parameter is the PPPrefix to locate.
    //

    public PPPrefix FindSelected(PPPrefix ppIn)
    {
      if (mPPList.Count == 0)
      {
        return null;
      }
      foreach (PPPrefix pp in mPPList)
      {
        if (pp.Same(ppIn))
        {
          if (pp.Selected)
          {
            return pp;
          }
        }
      }
      return null;
    }
  }
}
