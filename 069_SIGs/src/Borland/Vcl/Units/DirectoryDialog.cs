using System.IO;
using System.Windows.Forms;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// The FileCtrl unit's select-directory dialog: a path field with the current directory, a
	/// label showing it, and OK, Cancel and Help buttons. OK accepts the typed path when it
	/// exists, or creates it when creating is allowed (asking first when prompting is on).
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
	internal sealed class DirectoryDialog : TForm
	{
		/// <summary>The label showing the chosen directory.</summary>
		internal readonly TLabel vv = new TLabel();
		/// <summary>The Help button.</summary>
		internal readonly Button vt = new Button();
		/// <summary>The OK button.</summary>
		internal readonly Button vr = new Button();
		/// <summary>The Cancel button.</summary>
		internal readonly Button vs = new Button();

		private readonly TextBox path = new TextBox();
		private bool allowCreate;
		private bool prompt;

		public DirectoryDialog(TApplication AOwner)
		{
			Text = "Select Directory";
			BorderStyle = TFormBorderStyle.bsDialog;
			ClientSize = new System.Drawing.Size(360, 110);
			path.SetBounds(8, 8, 344, 20);
			vv.SetBounds(8, 36, 344, 20);
			vr.Text = "OK";
			vr.SetBounds(112, 76, 75, 25);
			vs.Text = "Cancel";
			vs.SetBounds(194, 76, 75, 25);
			vs.DialogResult = DialogResult.Cancel;
			vt.Text = "&Help";
			vt.SetBounds(276, 76, 75, 25);
			vr.Click += (s, e) => Accept();
			path.TextChanged += (s, e) => vv.Text = path.Text;
			Controls.AddRange(new Control[] { path, vv, vr, vs, vt });
			AcceptButton = vr;
			CancelButton = vs;
		}

		/// <summary>Sets the starting directory.</summary>
		internal void b(string Directory)
		{
			path.Text = Directory;
		}

		/// <summary>The directory chosen.</summary>
		internal string b()
		{
			return path.Text;
		}

		/// <summary>Whether a directory that does not exist may be chosen.</summary>
		internal void b(bool AllowCreate)
		{
			allowCreate = AllowCreate;
		}

		/// <summary>Whether to ask before accepting a directory that does not exist.</summary>
		internal void c(bool Prompt)
		{
			prompt = Prompt;
		}

		private void Accept()
		{
			string dir = path.Text;
			if (!Directory.Exists(SysUtils.ExcludeTrailingPathDelimiter(dir)))
			{
				if (!allowCreate)
					return;
				if (prompt && MessageBox.Show("The " + dir + " directory does not exist. Create it?", "Confirm", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
