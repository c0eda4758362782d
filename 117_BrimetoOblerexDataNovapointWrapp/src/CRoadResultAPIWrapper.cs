/*
 * Reads road result sections from a native design model through a single cursor. FirstSection,
 * NextSection and PrevSection move the cursor (_currentSection) and return the new section's
 * chainage, or -11111 when Module1.agc returns true for that section. The section getters then
 * read values from whichever section the cursor was last moved to. Model-level calls (IsOpen,
 * LastChainage, the version getters) read from _aDesignModel directly and do not move the cursor.
 * After each native call, GC.KeepAlive(this) keeps the wrapper reachable until the call has
 * finished. The _Begin/_Iter pairs only reset or step integer index fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Oblerex.Data.Novapoint.Wrapper
{
    public class CRoadResultAPIWrapper
    {
        #region constructor

        public CRoadResultAPIWrapper()
        {

        }

        #endregion


        #region method

        /// <summary>
        /// MarshalAs U1 makes this bool cross to native or COM callers as one byte instead of the
        /// default four-byte Win32 BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsOpen()
        {
            var result = Module1.IsOpen(_aDesignModel);
            // Keeps this wrapper alive until the native call above has finished with
            // _aDesignModel; every native call in the class is followed by the same step.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Resets the cursor to the first section and returns its chainage. The cursor is
        /// overwritten before the Module1.agc check, so on a -11111 return _currentSection still
        /// holds the section that failed the check, and later navigation and getter calls start
        /// from it.
        /// </summary>
        public unsafe double FirstSection()
        {
            NpDesignModel.CRResultSection* section = Module1.FirstSection(Module1.GetRoadResult(_aDesignModel));
            _currentSection = section;
            if (Module1.agc((NpDesignModel.CDataRetention*)section))
            {
                GC.KeepAlive(this);
                return -11111;
            }

            var result = Module1.GetChainage(_currentSection);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Moves on from the current section and returns its chainage, or -11111 under the same
        /// check as FirstSection and PrevSection; the current section is replaced before the check.
        /// </summary>
        public unsafe double NextSection()
        {
            NpDesignModel.CRResultSection* section = Module1.NextSection(Module1.GetRoadResult(_aDesignModel), _currentSection);
            _currentSection = section;
            if (Module1.agc((NpDesignModel.CDataRetention*)section))
            {
                GC.KeepAlive(this);
                return -11111;
            }

            var result = Module1.GetChainage(section);
            GC.KeepAlive(this);
            return result;
        }


        /// <summary>
        /// Steps back from _currentSection, so the previous FirstSection or NextSection call
        /// decides where it starts. Like those methods, it stores the new pointer before the check
        /// and returns -11111 when Module1.agc is true.
        /// </summary>
        public unsafe double PrevSection()
        {
            NpDesignModel.CRResultSection* section = Module1.PrevSection(Module1.GetRoadResult(_aDesignModel), _currentSection);
            _currentSection = section;
            if (Module1.agc((NpDesignModel.CDataRetention*)section))
            {
                GC.KeepAlive(this);
                return -11111;
            }

            var result = Module1.GetChainage(_currentSection);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Reads the last section's chainage straight from the road result without changing
        /// _currentSection and without the Module1.agc check, so it can be called during a walk
        /// without losing the position.
        /// </summary>
        public unsafe double LastChainage()
        {
            var result = Module1.GetChainage(Module1.LastSection(Module1.GetRoadResult(_aDesignModel)));
            GC.KeepAlive(this);
            return result;
        }


        /// <summary>
        /// Returns the constant 1 for any model or section; it makes no native call.
        /// </summary>
        public double GetVerticalAlignmentRefNo()
        {
            return 1;
        }

        /// <summary>
        /// Section getters read from _currentSection, so their values follow the most recent
        /// FirstSection, NextSection or PrevSection call. This getter and the radius, gradient,
        /// removal and material getters go through Module1.GetSectionData, while the centre-line
        /// getters pass the section pointer itself.
        /// </summary>
        public unsafe double GetRefElevation()
        {
            var result = Module1.GetRefElevation(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetCenterLineNorth()
        {
            var result = Module1.GetCenterLineNorth(_currentSection);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetCenterLineEast()
        {
            var result = Module1.GetCenterLineEast(_currentSection);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetCenterLineGridBearing()
        {
            var result = Module1.GetCenterLineGridBearing(_currentSection);
            GC.KeepAlive(this);
            return result;
        }


        public unsafe double GetHorizontalRadius()
        {
            var result = Module1.GetHorizontalRadius(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetVerticalRadius()
        {
            var result = Module1.GetVerticalRadius(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetGradient()
        {
            var result = Module1.GetGradient(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe int GetRoundingIndication()
        {
            var result = Module1.ahh(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return (int)result;
        }

        public unsafe int GetTopSoilRemoval()
        {
            var result = Module1.GetTopSoilRemoval(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return (int)result;
        }

        public unsafe int GetSoftSpotRemoval()
        {
            var result = Module1.GetSoftSpotRemoval(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return (int)result;
        }

        public unsafe int GetSlopeWedgeCalculated()
        {
            var result = Module1.ahh(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return (int)result;
        }

        /// <summary>
        /// Returns the native result without a cast, unlike the neighbouring int getters, which
        /// cast theirs.
        /// </summary>
        public unsafe int GetRoadPavementMaterial()
        {
            var result = Module1.GetRoadPavementMaterial(Module1.GetSectionData(_currentSection));
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The three version getters read from the design model rather than a section, so they work
        /// before any navigation call.
        /// </summary>
        public unsafe long GetDesignModelApiVersionDate()
        {
            var result = Module1.GetDesignModelApiVersionDate(_aDesignModel);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe int GetDesignModelVersion()
        {
            var result = Module1.GetDesignModelVersion(_aDesignModel);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe long GetDesignModelVersionDate()
        {
            var result = Module1.GetDesignModelVersionDate(_aDesignModel);
            GC.KeepAlive(this);
            return result;
        }





        /// <summary>
        /// Each _Begin sets one index field to zero and the matching _Iter adds one, with no bound
        /// checked. The index can therefore pass any element count, and SurfacesLeft_IterBack can
        /// take it below zero.
        /// </summary>
        public void SurfacesLeft_Begin()
        {
            _indSurfacesLeft = 0;
        }
        public void SurfacesLeft_Iter()
        {
            _indSurfacesLeft++;
        }

        public void SurfacesLeft_IterBack()
        {
            _indSurfacesLeft--;
        }

        public void SurfacesRight_Begin()
        {
            _indSurfacesRight = 0;
        }

        public void SurfacesRight_Iter()
        {
            _indSurfacesRight++;
        }

        public void PavementLayers_Begin()
        {
            _indPavementLayer = 0;
        }

        public void PavementLayers_Iter()
        {
            _indPavementLayer++;
        }

        public void CurrentPavementLayerPoints_Begin()
        {
            _indPavementPoint = 0;
        }

        public void CurrentPavementLayerPoints_Iter()
        {
            _indPavementPoint++;
        }

        public void DeepBlasting_Begin()
        {
            _indDeepBlastings = 0;
        }

        public void DeepBlasting_Iter()
        {
            _indDeepBlastings++;
        }

        public void ClosedDrainages_Begin()
        {
            _indClosedDrainages = 0;
        }

        public void ClosedDrainages_Iter()
        {
            _indClosedDrainages++;
        }

        public void CurrentClosedDrainagesPoints_Begin()
        {
            _indPoint = 0;
        }

        public void CurrentClosedDrainagesPoints_Iter()
        {
            _indPoint++;
        }

        public void LandscapingLeft_Begin()
        {
            _indLandscapingLeft = 0;
        }

        public void LandscapingLeft_Iter()
        {
            _indLandscapingLeft++;
        }

        public void LandscapingRight_Begin()
        {
            _indLandscapingRight = 0;
        }

        public void LandscapingRight_Iter()
        {
            _indLandscapingRight++;
        }

        public void SoddingLeft_Begin()
        {
            _indSoddingLeft = 0;
        }

        public void SoddingLeft_Iter()
        {
            _indSoddingLeft++;
        }
        public void SoddingRight_Begin()
        {
            _indSoddingRight = 0;
        }

        public void SoddingRight_Iter()
        {
            _indSoddingRight++;
        }

        public void RoadBed_Begin()
        {
            _indRoadBed = 0;
        }

        public void RoadBed_Iter()
        {
            _indRoadBed++;
        }

        public void EdgeReinforcementRight_Begin()
        {
            _indEdgeReinforcementRight = 0;
        }

        public void EdgeReinforcementRight_Iter()
        {
            _indEdgeReinforcementRight++;
        }

        public void EdgeReinforcementLeft_Begin()
        {
            _indEdgeReinforcementLeft = 0;
        }

        public void EdgeReinforcementLeft_Iter()
        {
            _indEdgeReinforcementLeft++;
        }
        #endregion

        #region fields
        /// <summary>
        /// Native design model passed to Module1 by IsOpen, the navigation methods, LastChainage
        /// and the version getters.
        /// </summary>
        private unsafe NpDesignModel.CDesignModel* _aDesignModel;

        /// <summary>
        /// Cursor into the road result: written only by FirstSection, NextSection and PrevSection,
        /// and read by every section getter.
        /// </summary>
        private unsafe NpDesignModel.CRResultSection* _currentSection;

        int i_alignment = 0;


        /// <summary>
        /// Index fields set only by the _Begin/_Iter methods above; each starts at zero.
        /// </summary>
        private int _indSurfacesLeft = 0;
        private int _indSurfacesRight = 0;

        private int _indPavementPoint = 0;
        private int _indPavementLayer = 0;

        private int _indDeepBlastings = 0;

        private int _indRoadBed = 0;

        private int _indEdgeReinforcementRight = 0;
        private int _indEdgeReinforcementLeft = 0;
        private int _indSoddingLeft = 0;
        private int _indSoddingRight = 0;

        private int _indLandscapingLeft = 0;
        private int _indLandscapingRight = 0;
        private int _indClosedDrainages = 0;
        private int _indPoint = 0;



        #endregion


    }
}
