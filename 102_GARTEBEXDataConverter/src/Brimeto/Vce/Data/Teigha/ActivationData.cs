namespace Brimeto.Vce.Data.Teigha
{

	/// <summary>
	/// Contains the activation data values required by the Teigha DWG class libraries.
	/// </summary>
	internal sealed class ActivationData
	{
		/// <summary>
		/// Constants are inlined where used, so changing them needs a rebuild.
		/// </summary>
		public const string userInfo = "YOUR_TEIGHA_USER_INFO";
		public const string userSignature = "YOUR_TEIGHA_USER_SIGNATURE";
	}
}
