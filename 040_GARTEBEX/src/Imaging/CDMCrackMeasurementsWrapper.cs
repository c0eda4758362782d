/*
 * Owns a 176-byte native crack record and exposes its first float as crackLength. Each constructor
 * allocates raw memory and builds the record in place with ConstructCrack; if construction throws,
 * it frees the block. m_bSetNative tells records this wrapper owns apart from pointers adopted
 * through the Native setter. ReleaseNative, reached from Destroy and both Dispose paths, releases
 * and frees only owned records.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class CDMCrackMeasurementsWrapper : IDisposable
    {
        /// <summary>
        /// Points at the native record; it is null if allocation returned null or after
        /// ReleaseNative has run.
        /// </summary>
        private unsafe Crack* m_pImpl;

        /// <summary>
        /// False while this wrapper owns m_pImpl; true once a pointer was handed in through Native,
        /// which this wrapper then never frees.
        /// </summary>
        private bool m_bSetNative;

        public unsafe CDMCrackMeasurementsWrapper(float startX, float startY, float endX, float endY)
        {
            m_pImpl = null;
            m_bSetNative = false;
            Crack* ptr = (Crack*)Module1.AllocateMemory(176uL);
            // value turns true only after ConstructCrack returns, so the finally block frees the
            // raw 176 bytes just when construction throws, and the exception still propagates.
            bool value = false;
            Crack* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructCrack(ptr, startX, startY, endX, endY) : ((Crack*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 176uL);
                }
            }
            m_pImpl = m_pImpl2;
            m_bSetNative = false;
        }

        public unsafe CDMCrackMeasurementsWrapper()
        {
            m_pImpl = null;
            m_bSetNative = false;
            Crack* ptr = (Crack*)Module1.AllocateMemory(176uL);
            bool value = false;
            Crack* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructCrack(ptr) : ((Crack*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 176uL);
                }
            }
            m_pImpl = m_pImpl2;
            m_bSetNative = false;
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            Crack* ptr = m_pImpl;
            // Null and borrowed pointers are skipped; an owned record is released, its 176 bytes
            // freed, and the field cleared so a second Dispose does nothing.
            if (ptr != null && !m_bSetNative)
            {
                Crack* ptr2 = ptr;
                Module1.ReleaseCrack(ptr2);
                Module1.delete(ptr2, 176uL);
                m_pImpl = null;
            }
        }

        /// <summary>
        /// Reads the float at offset 0 of the record, so it needs a live, non-null pointer.
        /// </summary>
        public unsafe float crackLength => *(float*)m_pImpl;

        public unsafe void* Native
        {
            get
            {
                return (void*)m_pImpl;
            }
            set
            {
                // The previous record is freed only if owned; the new pointer is then stored as
                // borrowed, so Dispose leaves it to whoever supplied it.
                Crack* ptr = m_pImpl;
                if (ptr != null && !m_bSetNative)
                {
                    Crack* ptr2 = ptr;
                    Module1.ReleaseCrack(ptr2);
                    Module1.delete(ptr2, 176uL);
                }
                m_pImpl = (Crack*)value;
                m_bSetNative = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            // Keeps the wrapper reachable until the native release above has finished.
            GC.KeepAlive(this);
        }
    }
}
