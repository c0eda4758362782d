// Stand-in for the host's Vis SDK: the Windows error codes its results carry. The code compares them with a result's
// error number and casts them to and from numbers, so each is a number-like value rather than an enum member.
namespace Brimeto.Vis.Model
{
    public struct WINERROR
    {
        private readonly long m_nValue;

        private WINERROR(long nValue)
        {
            m_nValue = nValue;
        }

        public static readonly WINERROR SUCCESS = new WINERROR(0);
        public static readonly WINERROR INVALID_FUNCTION = new WINERROR(1);
        public static readonly WINERROR FILE_NOT_FOUND = new WINERROR(2);
        public static readonly WINERROR ERROR_FILE_NOT_FOUND = new WINERROR(2);
        public static readonly WINERROR GENERIC_FAILURE = new WINERROR(31);
        public static readonly WINERROR NOT_SUPPORTED = new WINERROR(50);
        public static readonly WINERROR INVALID_PARAMETER = new WINERROR(87);
        public static readonly WINERROR ALREADY_EXISTS = new WINERROR(183);
        public static readonly WINERROR CANCELLED = new WINERROR(1223);
        public static readonly WINERROR FAIL = new WINERROR(unchecked((int)0x80004005));
        public static readonly WINERROR E_FAIL = new WINERROR(unchecked((int)0x80004005));
        public static readonly WINERROR E_INVALIDARG = new WINERROR(unchecked((int)0x80070057));

        public static implicit operator long(WINERROR oError) => oError.m_nValue;

        public static explicit operator WINERROR(long nValue) => new WINERROR(nValue);

        public override string ToString() => m_nValue.ToString();
    }
}
