/*
 * Declares a delegate that maps a UInt16 number to a string.
 */
using System;
using Borland.Delphi;


namespace Dec_Lang
{
  [TUnitName("Dec_Lang")]
  public delegate String DVMstr_function(UInt16 n);
}
