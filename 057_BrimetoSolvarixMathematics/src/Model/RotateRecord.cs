/*
 * Holds the sine and cosine of a rotation angle, a hypotenuse length and an origin point for a
 * rotation.
 */
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Mathematics.Model
{
    public class RotateRecord
    {
        public double SinusAngle { get; set; }
        public double CoSinusAngle { get; set; }
        public double Hypotenuse { get; set; }
        public double OrgX { get; set; }
        public double OrgY { get; set; }

        /// <summary>
        /// Each value is formatted with three decimals in the current culture; for example, a sine
        /// of 0.70710 prints as "sin:0.707".
        /// </summary>
        public override string ToString()
        {
            return
                "sin:" + SinusAngle.ToString("F3") +
                " cos:" + CoSinusAngle.ToString("F3") +
                " hypt:" + Hypotenuse.ToString("F3") +
                " orgX:" + OrgX.ToString("F3") +
                " orgY:" + OrgY.ToString("F3");
        }

    }
}
