using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace PdfViewer.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("PdfViewer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap pagenation1
        {
            get { return (Bitmap)ResourceManager.GetObject("pagenation1", resourceCulture); }
        }

        internal static Bitmap pagenation1_desabled
        {
            get { return (Bitmap)ResourceManager.GetObject("pagenation1_desabled", resourceCulture); }
        }

        internal static Bitmap pagenation1_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("pagenation1_hover", resourceCulture); }
        }

        internal static Bitmap pagenation2
        {
            get { return (Bitmap)ResourceManager.GetObject("pagenation2", resourceCulture); }
        }

        internal static Bitmap pagenation2_desabled
        {
            get { return (Bitmap)ResourceManager.GetObject("pagenation2_desabled", resourceCulture); }
        }

        internal static Bitmap pagenation2_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("pagenation2_hover", resourceCulture); }
        }

        internal static Bitmap single
        {
            get { return (Bitmap)ResourceManager.GetObject("single", resourceCulture); }
        }

        internal static Bitmap single_active
        {
            get { return (Bitmap)ResourceManager.GetObject("single_active", resourceCulture); }
        }

        internal static Bitmap spread
        {
            get { return (Bitmap)ResourceManager.GetObject("spread", resourceCulture); }
        }

        internal static Bitmap spread_active
        {
            get { return (Bitmap)ResourceManager.GetObject("spread_active", resourceCulture); }
        }
    }
}
