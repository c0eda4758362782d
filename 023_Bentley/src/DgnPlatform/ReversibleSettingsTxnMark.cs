using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Bentley.DgnPlatform
	{
	/// <summary>
	/// A base class for a reversible action that restores a setting to its previous state.
	/// </summary>
	public abstract class ReversibleSettingsTxnMark : DgnPlatform.SaveSettingsTxnMark
		{
		/// <summary>
		/// Constructor.
		/// </summary>
		protected ReversibleSettingsTxnMark ()
			: base ()
			{
			}

		}
	}
