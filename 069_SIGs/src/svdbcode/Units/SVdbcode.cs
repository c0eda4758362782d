/*
 * Converts between bearing-and-distance and north/east coordinates, taking grid orientation into
 * account. Each routine first derives two sign factors from GridOrientation. North counts positive
 * for goNorthEast and goNorthWest, and east counts positive for goNorthEast and goSouthEast; any
 * other value flips that axis. polar_to_rect and PolarToRectExtended compute a new point from a
 * start point, bearing and distance. rect_to_polar, RectToPolarExtended and RectToPolarSimple go
 * back using the same factors. The variants share one body and differ only in which parameters
 * carry the Extended marking.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using GdticSubset.Units;
using Pas_DECL;
using static PAS_MATH.Units.PAS_MATH;
using static Pas_Var.Units.Pas_Var;
using Raeg.Units;
namespace svdbcode.Units {
    using RunClassConstructor = System.Runtime.CompilerServices.RuntimeHelpers;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Pas_DECL.Units;
    using static Borland.Delphi.Units.System;
    using static Borland.Vcl.Units.Math;

    public sealed class svdbcode {

        /// <summary>
        /// Forces the units whose static members these routines call to initialise before
        /// InitSvdbCode runs.
        /// </summary>
        static svdbcode() {
            RunClassConstructor.RunClassConstructor(typeof(svdbcode).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(System).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_DECL).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_Var.Units.Pas_Var).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(PAS_MATH.Units.PAS_MATH).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Math).TypeHandle);
            InitSvdbCode();
        }

        /// <summary>
        /// The bearing goes to SinCos, with sine feeding east and cosine feeding north, so brng 0
        /// points along north. With goNorthEast, brng = pi/2 and dist 10 from N 0, E 0 give E2 = 10
        /// and N2 about 0. Under goSouthWest both signs flip, giving E2 = -10.
        /// </summary>
        public static void polar_to_rect(Double N1, Double E1, ref Double N2, ref Double E2, Double brng, Double dist)
        {
            int Ns_factor;
            int Es_factor;
            Double SinBrng = 0;
            Double CosBrng = 0;
            
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goNorthWest))) {
                Ns_factor = 1;
            }
            else {
                Ns_factor = -1;
            }
            
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goSouthEast))) {
                Es_factor = 1;
            }
            else {
                Es_factor = -1;
            }
            
            // ref arguments must be assigned before the call, hence the 0 initialisers on SinBrng
            // and CosBrng.
            SinCos(brng, ref SinBrng, ref CosBrng);
            E2 = E1 + (dist * SinBrng * Es_factor);
            N2 = N1 + (dist * CosBrng * Ns_factor);
        }
        
        /// <summary>
        /// Same calculation as polar_to_rect; only the Extended attribute on the parameters
        /// differs.
        /// </summary>
        public static void PolarToRectExtended([Borland.Delphi.Extended] Double N1, [Borland.Delphi.Extended] Double E1, [Borland.Delphi.Extended] ref Double N2, [Borland.Delphi.Extended] ref Double E2, [Borland.Delphi.Extended] Double brng, [Borland.Delphi.Extended] Double dist)
        {
            int Ns_factor;
            int Es_factor;
            Double SinBrng = 0;
            Double CosBrng = 0;
            
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goNorthWest))) {
                Ns_factor = 1;
            }
            else {
                Ns_factor = -1;
            }
            
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goSouthEast))) {
                Es_factor = 1;
            }
            else {
                Es_factor = -1;
            }
            
            SinCos(brng, ref SinBrng, ref CosBrng);
            E2 = E1 + (dist * SinBrng * Es_factor);
            N2 = N1 + (dist * CosBrng * Ns_factor);
        }
        
        /// <summary>
        /// dist is sqrt(dE² + dN²): dE 3 and dN 4 give 5, and coincident points give 0. brng comes
        /// from the two-argument atan of the sign-adjusted east and north differences, matching
        /// polar_to_rect's use of sine for east and cosine for north.
        /// </summary>
        public static void rect_to_polar([In] Double N1, [In] Double E1, [In] Double N2, [In] Double E2, ref Double brng, ref Double dist)
        {
            Double dE;
            Double dN;
            int Ns_factor;
            int Es_factor;
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goNorthWest))) {
                Ns_factor = 1;
            }
            else {
                Ns_factor = -1;
            }
            
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goSouthEast))) {
                Es_factor = 1;
            }
            else {
                Es_factor = -1;
            }
            
            dE = E2 - E1;
            dN = N2 - N1;
            dist = Sqrt((dE * dE) + (dN * dN));
            // The factors multiply only the differences inside atan, never dist, so the distance
            // does not depend on orientation.
            brng = atan((dE * Es_factor), (dN * Ns_factor));
        }
        
        /// <summary>
        /// Identical body to rect_to_polar, with Extended-marked parameters.
        /// </summary>
        public static void RectToPolarExtended([In] [Borland.Delphi.Extended] Double N1, [In] [Borland.Delphi.Extended] Double E1, [In] [Borland.Delphi.Extended] Double N2, [In] [Borland.Delphi.Extended] Double E2, [Borland.Delphi.Extended] ref Double brng, [Borland.Delphi.Extended] ref Double dist)
        {
            Double dE;
            Double dN;
            int Ns_factor;
            int Es_factor;
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goNorthWest))) {
                Ns_factor = 1;
            }
            else {
                Ns_factor = -1;
            }
            
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goSouthEast))) {
                Es_factor = 1;
            }
            else {
                Es_factor = -1;
            }
            
            dE = E2 - E1;
            dN = N2 - N1;
            dist = Sqrt((dE * dE) + (dN * dN));
            brng = atan((dE * Es_factor), (dN * Ns_factor));
        }
        
        /// <summary>
        /// Takes plain Double inputs but Extended-marked outputs; the arithmetic is the same as
        /// rect_to_polar.
        /// </summary>
        public static void RectToPolarSimple([In] Double N1, [In] Double E1, [In] Double N2, [In] Double E2, [Borland.Delphi.Extended] ref Double brng, [Borland.Delphi.Extended] ref Double dist)
        {
            Double dE;
            Double dN;
            int Ns_factor;
            int Es_factor;
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goNorthWest))) {
                Ns_factor = 1;
            }
            else {
                Ns_factor = -1;
            }
            
            if (((GridOrientation() == GridOrientation_type.goNorthEast) || (GridOrientation() == GridOrientation_type.goSouthEast))) {
                Es_factor = 1;
            }
            else {
                Es_factor = -1;
            }
            
            dE = E2 - E1;
            dN = N2 - N1;
            dist = Sqrt((dE * dE) + (dN * dN));
            brng = atan((dE * Es_factor), (dN * Ns_factor));
        }
        /// <summary>
        /// Has no body; called last by the static constructor.
        /// </summary>
        public static void InitSvdbCode() {
        }
    }
}
