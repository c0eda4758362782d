using System.Collections.Generic;
using System.Drawing;

using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.FeatureExtraction.Classification
{
    /// <summary>
    /// A Deeplearning Class Object to describe the output of a given DeepLearning DL.Model
    /// </summary>
    public class DLOuputClass : IDLOutputClass, ISelectableListOption
    {

        private int number;
        private string name;
        private Color color;
        private DLModelType type;
        private bool isSelected;
        private string toolTip;

        /// <summary>
        /// Gets or sets the number for this class.
        /// </summary>
        public int Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
                this.ModelOuputNumber = this.number;
            }
        }

        private int modelOuputNumber = -1;
        /// <summary>
        /// The Class number that is the output of the Model. 
        /// </summary>
        public int ModelOuputNumber
        {
            get
            {
                return this.modelOuputNumber;
            }
            set
            {
                this.modelOuputNumber = value;
            }
        }
        private int mergeToRegion=-1; 
        /// <summary>
        /// Gets or sets the number corresponding to class to be used when this class(this.number) is converted to ply point cloud.
        /// </summary>
        public int MergeToRegion
        {
            get { return this.mergeToRegion; }
            set { this.mergeToRegion = value; }
        }
        /// <summary>
        /// Gets or sets the name of this class.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        /// <summary>
        /// Gets or sets the color for this class.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
            }
        }

        /// <summary>
        /// Gets or sets the model type for this class.
        /// </summary>
        public DLModelType ModelType
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// Gets or sets a flag that indicates whether or not this class is selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;
                if (this.Number == (int)DLModelFactory.ClassificationNumbers.Stockpiles || (this.Number == (int)DLModelFactory.ClassificationNumbers.Buildings && this.ModelType == DLModelType.Aerial))
                {
                    if (this.isSelected)
                    {
                        this.MergeToRegion = -1;
                    }
                    else
                    {
                        this.MergeToRegion = (int)DLModelFactory.ClassificationNumbers.Ground;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the tool tip for this class.
        /// </summary>
        public string ToolTip
        {
            get
            {
                return this.toolTip;
            }

            set
            {
                this.toolTip = value;
            }
        }

        /// <summary>
        /// Gets or sets the outdoor class type for this class.
        /// </summary>
        public ClassificationOutdoorType OutdoorClassType
        {
            get
            {
                var terrestrialClassMapping = new Dictionary<DLModelFactory.ClassificationNumbers, ClassificationOutdoorType>
                 {
                    [DLModelFactory.ClassificationNumbers.Ground] = ClassificationOutdoorType.GROUND,
                    [DLModelFactory.ClassificationNumbers.Buildings] = ClassificationOutdoorType.BUILDING,
                    [DLModelFactory.ClassificationNumbers.HighVegetation] = ClassificationOutdoorType.TREE,
                    [DLModelFactory.ClassificationNumbers.PowerLines] = ClassificationOutdoorType.POWERLINE,
                    [DLModelFactory.ClassificationNumbers.Steps] = ClassificationOutdoorType.STEPS,
                    [DLModelFactory.ClassificationNumbers.MediumVegetation] = ClassificationOutdoorType.BUSH,
                    [DLModelFactory.ClassificationNumbers.Noise] = ClassificationOutdoorType.IGNORE,
                    [DLModelFactory.ClassificationNumbers.Dividers] = ClassificationOutdoorType.DIVIDER,
                    [DLModelFactory.ClassificationNumbers.Poles] = ClassificationOutdoorType.POLE,
                    [DLModelFactory.ClassificationNumbers.Signs]=ClassificationOutdoorType.SIGN
                };
                return terrestrialClassMapping[(DLModelFactory.ClassificationNumbers)this.Number];
            }
        }
    }
}
