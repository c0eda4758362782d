/*
 * Base for file parsers. The constants name the parse types that subclasses switch on, and a
 * subclass reads either a byte array with an encoding or a file by name.
 */
using System.Text;

namespace MXDbSharedCode.SharedCode.Parser
{
    public abstract class Parser
    {
        public const string ParseTypeCameraMeta = "META";
        public const string ParseTypeCameraSync = "SYNC";
        public const string ParseTypeNavigationNav = "NAV";
        public const string ParseTypeNavigationRms = "RMS";

        public abstract ParseResult Parse(byte[] content, Encoding encoding, string parseType);
        public abstract ParseResult Parse(string filename, string parseType);
    }
}
