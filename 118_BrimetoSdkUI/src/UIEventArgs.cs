using System;
using Brimeto.Sdk.UserInterfaces;


namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Base class event arguments for the UI event
	/// </summary>
	public class UIEventArgs : EventArgs
	{
		/// <summary>
		/// UI event args constructor
		/// </summary>
		public UIEventArgs()
		{
		}

	}

	/// <summary>
	/// Event arguments for a cancellable UI event
	/// </summary>
	public partial class CancelUIEventArgs : EventArgs
	{
		/// <summary>
		/// Handlers set this to true to stop the operation; it starts false and a later handler can
		/// set it back.
		/// </summary>
		public bool Cancel
		{
			set { cancel = value; }
			get { return cancel; }
		}

		private bool cancel;

		public CancelUIEventArgs()
		{
		}
	}




	/// <summary>
	/// The notification event args
	/// </summary>
	public class UINotificationEventArgs : EventArgs
	{
		/// <summary>
		/// All fields start null, so handlers must allow for an unset title, description, type or
		/// image.
		/// </summary>
		public string Tittle
		{
			get { return tittle; }
			set { tittle = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		public IRasterBitmap Image
		{
			get { return image; }
			set { image = value; }
		}

		public UINotificationEventArgs()
		{
		}

		string tittle;
		string description;
		string type;
		IRasterBitmap image;
	}

	public class ThemeChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Both themes start at the enum default until the raiser sets them.
		/// </summary>
		public CyrarexTheme NewTheme
		{
			get { return newTheme; }
			set { newTheme = value; }
		}

		public CyrarexTheme OldTheme
		{
			get { return oldTheme; }
			set { oldTheme = value; }
		}

		public ThemeChangedEventArgs()
		{
		}

		private CyrarexTheme newTheme;

		private CyrarexTheme oldTheme;
	}



	public class UIAfterImportFilesArgs : EventArgs
	{

		/// <summary>
		/// This public field starts null until the raiser assigns the array.
		/// </summary>
		public Brimeto.Vce.Data.Interfaces.IImportedFile[] ImportedFiles;

		public UIAfterImportFilesArgs()
		{
			
		}
	}
}
