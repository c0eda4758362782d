// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): a Pascal control, kept as a WinForms control.
using System.Windows.Forms;

namespace Borland.Vcl
{
    public class TControl : Control
    {
        public new TWinControl Parent
        {
            get { return base.Parent as TWinControl; }
            set { base.Parent = value; }
        }

        public static bool InheritsFrom(Borland.Delphi.ClassReference self, Borland.Delphi.ClassReference aClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(self, aClass);
        }

        public void Free() { Dispose(); }

        /// <summary>The class reference of TControl.</summary>
        public class __n4ca8c4fc9c8d6b046098b255 : Borland.Delphi.ClassReference
        {
            public static __n4ca8c4fc9c8d6b046098b255 __nb235c1e93c71e7796b98d39c = new __n4ca8c4fc9c8d6b046098b255();

            public __n4ca8c4fc9c8d6b046098b255() { FInstanceTypeHandle = typeof(TControl).TypeHandle; }
        }
    }
}
