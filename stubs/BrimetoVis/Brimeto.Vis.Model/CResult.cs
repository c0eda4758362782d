// Stand-in for the host's Vis SDK: the result of an operation, an error code with its message (0 is success).
using System;

namespace Brimeto.Vis.Model
{
    public class CResult
    {
        public long m_nError;
        public string m_sError;
        public CResult m_oInner;

        public CResult(long nError, string sError)
        {
            m_nError = nError;
            m_sError = sError;
        }

        public CResult(string sError) : this(WINERROR.E_FAIL, sError)
        {
        }

        /// <summary>A failure with a message of its own over an inner failure.</summary>
        public CResult(string sError, CResult oInner) : this(oInner != null ? oInner.m_nError : (long)WINERROR.E_FAIL, sError + (oInner != null ? ": " + oInner.m_sError : string.Empty))
        {
            m_oInner = oInner;
        }

        public static CResult Success => new CResult(WINERROR.SUCCESS, string.Empty);

        public static CResult Cancelled => new CResult(WINERROR.CANCELLED, "Cancelled");

        public static CResult FromException(Exception oException) => new CResult(WINERROR.E_FAIL, oException.Message);

        public bool Failed() => m_nError != 0;

        public bool Succeeded() => m_nError == 0;

        public override string ToString() => m_sError;
    }
}
