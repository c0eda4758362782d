using System;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class ResectionObsModel
    {
        public int TargetNumber { get; set; }


        public bool HzFrozen { get; set; }
        public bool LevelFrozen { get; set; }
        public double HzAng { get; set; }
        /// <summary>
        /// Unlike the other CoordinateModel properties here, C, D and Nach start as null.
        /// </summary>
        public double VAng { get; set; }  // zenithal 
        public double Dist { get; set; }
        public double Staffht { get; set; }  // used to compute dh
        public double LrOffset { get; set; }
        public double FbOffset { get; set; }

        public bool Valid { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// Index that may point into ProjectDataContainer.ObservationExtraPropertyModelList. The
        /// range is not checked here.
        /// </summary>
        public int ObsExtraIndex { get; set; }
        public CoordinateModel C { get; set; }
        public CoordinateModel D { get; set; }

        public CoordinateModel Nach { get; set; }

        // StnCalcData stuff
        // maximum two questions per observation
        public bool DxyStatus { get; set; } // True = dx dy status known, False = unknown (IgnoreHor TRUE also means unknown obs.)
        /// <summary>
        /// Together with DxyStatus and DzStatus, these flags record at most two unknowns per
        /// observation, one horizontal and one vertical.
        /// </summary>
        public bool DIgnore { get; set; }
        public bool DzStatus { get; set; }
        public int MainIndex { get; set; }
    }
}
