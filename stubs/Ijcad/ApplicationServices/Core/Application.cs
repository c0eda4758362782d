// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.Core.Application: the host session,
// its open drawings and system variables. Dialogs are shown modally as on the real host.
using System;
using System.Collections.Generic;
using Itjp.Ijcad.Geometry;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.ApplicationServices.Core
{
    public static class Application
    {
        private static readonly Dictionary<string, object> Variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            ["CMDECHO"] = (short)1,
            ["OSMODE"] = (short)4133,
            ["SNAPMODE"] = (short)0,
            ["ORTHOMODE"] = (short)0,
            ["CMDACTIVE"] = (short)0,
            ["CMDNAMES"] = "",
            ["LASTPROMPT"] = "",
            ["LASTPOINT"] = Point3d.Origin,
            ["LASTANGLE"] = 0.0,
            ["DIMSCALE"] = 1.0,
            ["LUPREC"] = (short)4,
            ["AUPREC"] = (short)0,
            ["LUNITS"] = (short)2,
            ["AUNITS"] = (short)0,
            ["CLAYER"] = "0",
            ["TEXTSIZE"] = 2.5,
            ["PICKFIRST"] = (short)1,
            ["FILEDIA"] = (short)1,
            ["DWGPREFIX"] = "",
            ["DWGNAME"] = "Drawing1.dwg",
            ["TILEMODE"] = (short)1,
            ["PICKBOX"] = (short)3,
            ["REFEDITNAME"] = "",
            ["BLOCKEDITOR"] = (short)0,
            ["GRIDMODE"] = (short)0,
            ["GRIDUNIT"] = new Point2d(10, 10),
            ["SNAPUNIT"] = new Point2d(10, 10),
            ["ISAVEBAK"] = (short)1,
            ["SAVEFILE"] = "",
            ["MODEMACRO"] = "",
        };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>Raised when the host has nothing to do; the runner raises it once after loading and after each command.</summary>
        public static event EventHandler Idle;

        /// <summary>Raised when the session is about to end.</summary>
        public static event EventHandler BeginQuit;

        public static void RaiseIdle() => Idle?.Invoke(null, EventArgs.Empty);

        public static void RaiseBeginQuit() => BeginQuit?.Invoke(null, EventArgs.Empty);

        /// <summary>The host's automation object; the stand-in host has none.</summary>
        public static object AcadApplication => null;

        private static readonly List<KeyValuePair<Runtime.RXClass, Windows.ContextMenuExtension>> ContextMenus = new List<KeyValuePair<Runtime.RXClass, Windows.ContextMenuExtension>>();

        /// <summary>Menus added to the right-click menu of objects of a class (kept; the stand-in shows no menu).</summary>
        public static IEnumerable<Windows.ContextMenuExtension> GetObjectContextMenuExtensions(Runtime.RXClass rxClass)
        {
            foreach (var pair in ContextMenus)
                if (pair.Key == rxClass) yield return pair.Value;
        }

        public static void AddObjectContextMenuExtension(Runtime.RXClass rxClass, Windows.ContextMenuExtension menu)
            => ContextMenus.Add(new KeyValuePair<Runtime.RXClass, Windows.ContextMenuExtension>(rxClass, menu));

        public static void RemoveObjectContextMenuExtension(Runtime.RXClass rxClass, Windows.ContextMenuExtension menu)
            => ContextMenus.RemoveAll(p => p.Key == rxClass && p.Value == menu);

        public static Windows.Window MainWindow { get; } = new Windows.Window();

        public static object GetSystemVariable(string name)
        {
            // Only the variables in the table exist here, so any other name throws InvalidInput,
            // even one the real host knows.
            if (!Variables.TryGetValue(name, out var v)) throw new Exception(Runtime.ErrorStatus.InvalidInput, name);
            return v;
        }

        public static void SetSystemVariable(string name, object value)
        {
            // No variable is read-only here, but the real host rejects writes to ones such as
            // CMDACTIVE or DWGNAME.
            if (!Variables.TryGetValue(name, out var old)) throw new Exception(Runtime.ErrorStatus.InvalidInput, name);
            // Values keep the variable's type; an int given for a short variable is narrowed.
            Variables[name] = old is short && value is IConvertible ? Convert.ToInt16(value) : old is double && value is IConvertible ? Convert.ToDouble(value) : value;
            DocumentManager.MdiActiveDocument?.Database.RaiseSystemVariableChanged(name);
        }

        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form form) => form.ShowDialog();

        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form, bool persistSizeAndPosition)
            => form.ShowDialog(owner);

        public static bool? ShowModalWindow(System.Windows.Window window) => window.ShowDialog();

        public static bool? ShowModalWindow(IntPtr owner, System.Windows.Window window, bool persistSizeAndPosition) => window.ShowDialog();

        public static bool? ShowModalWindow(IntPtr owner, System.Windows.Window window) => window.ShowDialog();

        public static System.Windows.Forms.DialogResult ShowModalDialog(IntPtr owner, System.Windows.Forms.Form form) => form.ShowDialog();

        public static System.Windows.Forms.DialogResult ShowModalDialog(IntPtr owner, System.Windows.Forms.Form form, bool persistSizeAndPosition) => form.ShowDialog();

        public static void ShowModelessWindow(IntPtr owner, System.Windows.Window window) => window.Show();

        public static void ShowModelessDialog(IntPtr owner, System.Windows.Forms.Form form) => form.Show();

        public static void ShowModelessWindow(System.Windows.Window window) => window.Show();

        /// <summary>
        /// This writes to the active editor instead of showing a message box, and does nothing when
        /// no drawing is open.
        /// </summary>
        public static void ShowAlertDialog(string message) => DocumentManager.MdiActiveDocument?.Editor.WriteMessage("\n" + message);
    }
}
