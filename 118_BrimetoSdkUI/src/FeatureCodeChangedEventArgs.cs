using System;

namespace Brimeto.Sdk.UI
{
    public class FeatureCodeChangedEventArgs : EventArgs
    {
        public FeatureCodeChangedEventArgs(FeatureCodeEditData featureCodeEditData)
        {
            _featureCodeEditData = featureCodeEditData;
        }

        public FeatureCodeEditData FeatureCodeEditData
        {
            get
            {
                return _featureCodeEditData;
            }
        }

        private FeatureCodeEditData _featureCodeEditData;
    }
}
