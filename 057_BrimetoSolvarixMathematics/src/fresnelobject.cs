/*
 * Evaluates the Fresnel integral integrands cos(πu²/2) and sin(πu²/2) at a parameter u.
 */
using System;

namespace Brimeto.Solvarix.Mathematics
{
    public  class fresnelobject
    {
        public double c(double u)
        {
             return Math.Cos(Math.PI * u * u / 2);
        }

        public double s(double u)
        {
            return Math.Sin(Math.PI * u * u / 2);
        }
    }
}
