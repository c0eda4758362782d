using System;

namespace Brimeto.Oblerex.FeatureExtraction
{
	internal class SnapInInitializer : IDisposable
	{
		public SnapInInitializer()
		{
			FeatureExtractionContainer.TypeInitialization();
		}

		public void Dispose()
		{
			FeatureExtractionContainer.TypeDeinitialization();
		}
	}
}
