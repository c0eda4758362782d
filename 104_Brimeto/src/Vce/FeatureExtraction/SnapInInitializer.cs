/*
 * Ties FeatureExtractionContainer type setup to this object's lifetime: construction initializes
 * it and Dispose deinitializes it.
 */
using System;

namespace Brimeto.Vce.FeatureExtraction
{
	internal class SnapInInitializer : IDisposable
	{
		public SnapInInitializer()
		{
			FeatureExtractionContainer.TypeInitialization();
		}

		/// <summary>
		/// Nothing guards against repeat calls, so each Dispose call runs the deinitialization
		/// again.
		/// </summary>
		public void Dispose()
		{
			FeatureExtractionContainer.TypeDeinitialization();
		}
	}
}
