// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): a Pascal windowed control.
namespace Borland.Vcl
{
    public class TWinControl : TControl
    {
        public bool HandleAllocated() { return IsHandleCreated; }

        public void SetFocus() { Focus(); }

        /// <summary>Makes sure the window exists.</summary>
        public void HandleNeeded() { CreateControl(); if (!IsHandleCreated) CreateHandle(); }

        /// <summary>The class reference of TWinControl.</summary>
        public class __n5ba6374a88a2a02f3be7817a : TControl.__n4ca8c4fc9c8d6b046098b255
        {
            public static new __n5ba6374a88a2a02f3be7817a __nb235c1e93c71e7796b98d39c = new __n5ba6374a88a2a02f3be7817a();

            public __n5ba6374a88a2a02f3be7817a() { FInstanceTypeHandle = typeof(TWinControl).TypeHandle; }
        }
    }
}
