/*
 * Four public header strings; each stays null until a caller assigns it.
 */
namespace IfcExportSDK.CLI.IfcHeader
{
    public class UserDefinedData
    {
        public string author;
        public string organization;
        public string originating_system;
        public string authorization;
    }
}
