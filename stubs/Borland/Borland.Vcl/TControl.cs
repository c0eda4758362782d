// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): a Pascal control, kept as a WinForms control.
using System;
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

        /// <summary>Sends a message straight to the control: the method marked with its number handles it; unhandled messages give 0.</summary>
        public IntPtr Perform(uint msg, IntPtr wParam, IntPtr lParam)
        {
            foreach (System.Reflection.MethodInfo m in GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                object[] attrs = m.GetCustomAttributes(typeof(Borland.Delphi.MessageMethodAttribute), true);
                if (attrs.Length == 0 || ((Borland.Delphi.MessageMethodAttribute)attrs[0]).Message != (int)msg) continue;
                System.Reflection.ParameterInfo[] ps = m.GetParameters();
                if (ps.Length != 1) continue;
                System.Type pt = ps[0].ParameterType.IsByRef ? ps[0].ParameterType.GetElementType() : ps[0].ParameterType;
                TMessage message = (TMessage)Activator.CreateInstance(pt);
                message.Msg = (int)msg;
                message.WParam = wParam;
                message.LParam = lParam;
                object[] args = { message };
                m.Invoke(this, args);
                return ((TMessage)args[0]).Result;
            }
            return IntPtr.Zero;
        }

        public static bool InheritsFrom(Borland.Delphi.ClassReference self, Borland.Delphi.ClassReference aClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(self, aClass);
        }

        /// <summary>The number of child controls.</summary>
        public int ControlCount { get { return base.Controls.Count; } }

        public Control get_Controls(int index) { return base.Controls[index]; }

        public void Free() { Dispose(); }

        private TWndMethod windowProc;

        /// <summary>The window procedure messages go through; it starts as the control's own message dispatch.</summary>
        public TWndMethod WindowProc
        {
            get { return windowProc ?? (windowProc = new TWndMethod(DefaultWindowProc)); }
            set { windowProc = value; }
        }

        private void DefaultWindowProc(ref TMessage message)
        {
            message.Result = Perform((uint)message.Msg, message.WParam, message.LParam);
        }

        public void FreeNotification(System.ComponentModel.Component component) { TComponentHelper.FreeNotification(this, component); }

        public void RemoveFreeNotification(System.ComponentModel.Component component) { TComponentHelper.RemoveFreeNotification(this, component); }

        /// <summary>Turns a screen point into the control's client coordinates.</summary>
        public TPoint ScreenToClient(TPoint point)
        {
            System.Drawing.Point p = PointToClient(new System.Drawing.Point(point.X, point.Y));
            TPoint result = point;
            result.X = p.X;
            result.Y = p.Y;
            return result;
        }

        /// <summary>The class reference of TControl.</summary>
        public class __n4ca8c4fc9c8d6b046098b255 : Borland.Delphi.ClassReference
        {
            public static __n4ca8c4fc9c8d6b046098b255 __nb235c1e93c71e7796b98d39c = new __n4ca8c4fc9c8d6b046098b255();

            public __n4ca8c4fc9c8d6b046098b255() { FInstanceTypeHandle = typeof(TControl).TypeHandle; }
        }
    }
}
