// Stand-in for the host's Vis SDK: builds a request address from a base address, a first query part and escaped values.
using System;
using System.Text;

namespace The_Core_Commands
{
    public class CQueryString
    {
        private readonly StringBuilder m_oQuery = new StringBuilder();
        private readonly string m_sAddress;

        public CQueryString(string sAddress, string sQuery)
        {
            m_sAddress = sAddress ?? string.Empty;
            m_oQuery.Append(sQuery);
        }

        public void AddValue(string sName, string sValue)
        {
            if (m_oQuery.Length > 0)
                m_oQuery.Append('&');
            m_oQuery.Append(Uri.EscapeDataString(sName)).Append('=').Append(Uri.EscapeDataString(sValue ?? string.Empty));
        }

        public override string ToString()
        {
            if (m_oQuery.Length == 0)
                return m_sAddress;
            return m_sAddress + (m_sAddress.Contains("?") ? "&" : "?") + m_oQuery;
        }
    }
}
