using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Brimeto.Vce.Data.BlueBook
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resMan;

		private static CultureInfo resCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resMan == null)
				{
					resMan = new ResourceManager("Brimeto.Vce.Data.BlueBook.Resources", typeof(Resources).Assembly);
				}
				return resMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resCulture;
			}
			set
			{
				resCulture = value;
			}
		}

		internal static string ExporterDescription
		{
			get
			{
				return ResourceManager.GetString("ExporterDescription", resCulture);
			}
		}

		internal static string NothingToExport
		{
			get
			{
				return ResourceManager.GetString("NothingToExport", resCulture);
			}
		}

		internal Resources()
		{
		}
	}
}
