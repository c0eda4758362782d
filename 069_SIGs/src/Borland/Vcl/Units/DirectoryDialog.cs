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
		internal readonly TLabel dirLabel = new TLabel();
		/// <summary>The Help button.</summary>
		internal readonly Button helpButton = new Button();
		/// <summary>The OK button.</summary>
		internal readonly Button okButton = new Button();
		/// <summary>The Cancel button.</summary>
		internal readonly Button cancelButton = new Button();

		private readonly TextBox path = new TextBox();
		private bool allowCreate;
		private bool prompt;

		public DirectoryDialog(TApplication AOwner)
		{
			Text = "Select Directory";
			BorderStyle = TFormBorderStyle.bsDialog;
			ClientSize = new System.Drawing.Size(360, 110);
			path.SetBounds(8, 8, 344, 20);
			dirLabel.SetBounds(8, 36, 344, 20);
			okButton.Text = "OK";
			okButton.SetBounds(112, 76, 75, 25);
			cancelButton.Text = "Cancel";
			cancelButton.SetBounds(194, 76, 75, 25);
			cancelButton.DialogResult = DialogResult.Cancel;
			helpButton.Text = "&Help";
			helpButton.SetBounds(276, 76, 75, 25);
			okButton.Click += (s, e) => Accept();
			path.TextChanged += (s, e) => dirLabel.Text = path.Text;
			Controls.AddRange(new Control[] { path, dirLabel, okButton, cancelButton, helpButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		/// <summary>Sets the starting directory.</summary>
		internal void SetDirectory(string Directory)
		{
			path.Text = Directory;
		}

		/// <summary>The directory chosen.</summary>
		internal string GetDirectory()
		{
			return path.Text;
		}

		/// <summary>Whether a directory that does not exist may be chosen.</summary>
		internal void SetAllowCreate(bool AllowCreate)
		{
			allowCreate = AllowCreate;
		}

		/// <summary>Whether to ask before accepting a directory that does not exist.</summary>
		internal void SetPrompt(bool Prompt)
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
