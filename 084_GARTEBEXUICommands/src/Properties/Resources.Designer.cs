namespace GARTEBEX.UI.Commands.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(d.daw("", 57576), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap AddLinestringSegment {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 62487), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 62856), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap DeleteClick {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 59992), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Elevation {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 62288), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ElevationDelta {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 62839), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap InsertLinestringSegment {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 61975), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Line {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 58853), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap MoveDown {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 57980), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap MoveUp {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 60020), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Offset {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 62794), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Point {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 60961), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap RemoveLinestringSegment {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 61382), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SelectEntity {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 63054), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SlopePercent {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 61665), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SlopeRatio {
            get {
                object obj = ResourceManager.GetObject(d.daw("", 58668), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
