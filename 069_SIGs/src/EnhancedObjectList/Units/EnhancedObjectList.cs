/*
 * Holds only an empty unit initializer; calling InitializeEnhancedObjectListUnit does nothing.
 */
using Borland.Delphi.Types;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Delphi;


namespace EnhancedObjectList.Units
{
  public sealed class EnhancedObjectList
  {
    public static void InitializeEnhancedObjectListUnit()
    {
    }
  }
}
