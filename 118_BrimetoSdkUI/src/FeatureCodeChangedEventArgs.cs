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

        /// <summary>
        /// Where a feature takes a setting from instead of holding its own: its layer or its block. The values are the
        /// serial numbers the pickers list for "By layer" and "By block"; no entity has them.
        /// </summary>
        public enum FeatureType : uint
        {
            Layer = uint.MaxValue - 1,
            Block = uint.MaxValue - 2,
        }
    }
}
