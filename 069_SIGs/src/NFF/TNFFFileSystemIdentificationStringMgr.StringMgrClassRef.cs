using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFF
{
	public partial class TNFFFileSystemIdentificationStringMgr
	{
		/// <summary>
		/// Class reference of TNFFFileSystemIdentificationStringMgr.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class StringMgrClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static StringMgrClassRef Instance = new StringMgrClassRef();

			public StringMgrClassRef()
			{
				// Binds the reference to TNFFFileSystemIdentificationStringMgr through its type
				// handle.
				FInstanceTypeHandle = typeof(TNFFFileSystemIdentificationStringMgr).TypeHandle;
			}
		}
	}
}
