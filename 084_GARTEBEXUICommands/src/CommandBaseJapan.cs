using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.BaseCommands;

namespace GARTEBEX.UI.Commands
{
	/// <summary>
	/// The base of the part's commands (the commands and their panels name it; no first-commit file holds it): a host command
	/// with the part's help file and the icon lookup of ICommandIconExtension over the images the command's assembly carries.
	/// </summary>
	public abstract class CommandBaseJapan : CommandBase
	{
		private readonly Dictionary<string, IRasterBitmap> icons = new Dictionary<string, IRasterBitmap>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The PDF help file the command's help opens at its named destination.</summary>
		protected virtual string PdfFileName => string.Empty;

		/// <summary>Loads the command's icons: the images named after its class among the assembly's resources.</summary>
		protected void InitializeIcons()
		{
			icons.Clear();
			var assembly = GetType().Assembly;
			foreach (var name in assembly.GetManifestResourceNames().Where(n => n.IndexOf(GetType().Name, StringComparison.OrdinalIgnoreCase) >= 0))
			{
				using (var stream = assembly.GetManifestResourceStream(name))
				{
					try { icons[name] = new RasterBitmap(new System.Drawing.Bitmap(stream)); }
					catch (ArgumentException) { }
				}
			}
		}

		/// <summary>The loaded icon of this set and size (the first loaded one when none names them; null without icons).</summary>
		public IRasterBitmap GetImage(string iconSetName, IconSize size)
		{
			var match = icons.FirstOrDefault(i => i.Key.IndexOf(iconSetName ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0
				&& i.Key.IndexOf(size.ToString(), StringComparison.OrdinalIgnoreCase) >= 0);
			return match.Value ?? icons.Values.FirstOrDefault();
		}

		private VCEPDFHelp customHelpShower;

		/// <summary>The command's help for its panels' help providers: its PDF help file.</summary>
		public Brimeto.Vce.UI.Controls.IShowHelp CustomHelpShower => customHelpShower ?? (customHelpShower = new VCEPDFHelp { FilePath = PdfFileName });
	}
}
