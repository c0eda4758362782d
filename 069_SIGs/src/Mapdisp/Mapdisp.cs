/*
 * Gives a TList typed access to TMapDisplayBase items through an Items indexer built on protected
 * Get and Put. It also keeps a unit-level Initialized flag that is false once the unit's class
 * constructor has run.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using mapctrls;

namespace Mapdisp
{
    #region TMapDisplayerList Class
    [TUnitName("Mapdisp")]
    public class TMapDisplayerList : TList
    {

        #region Properties
        protected internal void Put(int Index, TMapDisplayBase AMapDisplayer)
        {
            base.Put(Index, AMapDisplayer);
        }

        protected internal TMapDisplayBase Get(int Index)
        {
            // Uses as, so an entry that is not a TMapDisplayBase comes back as null instead of
            // throwing.
            TMapDisplayBase result = base.Get(Index) as TMapDisplayBase;
            return result;
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TMapDisplayBase this[int Index]
        {
            get
            {
                TMapDisplayBase result = Get(Index);
                return result;
            }
            set
            {
                // Stores the value through the base list unchanged; the type check only happens
                // when reading.
                Put(Index, value);
            }
        }
        #endregion

        #region Constructors and Destructors

        static TMapDisplayerList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Mapdisp.Units.Mapdisp).TypeHandle);
        }
        #endregion
    }

    #endregion
}

internal struct DisplayUnitInitState
{

    internal static bool Initialized;

    static DisplayUnitInitState()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Mapdisp.Units.Mapdisp).TypeHandle);
        Initialized = false;
    }
}
