using System.IO;
using System.Text;

namespace PAS_Ba.Units
{
    public sealed partial class BufferArrayOps
    {
        /// <summary>
        /// Writes one line per active buffer array: its number, name, element size, highest index
        /// and read, write and reference counts. Inactive slots are left out.
        /// </summary>
        internal static void ReportActiveBAsToFile(string FileName)
        {
            StringBuilder report = new StringBuilder();
            for (int i = 1; i <= XMdecl.Units.XMdecl.BA_arrayptr.Length; i++)
            {
                XMdecl.VAarray array = XMdecl.Units.XMdecl.BA_arrayptr[i - 1];
                if (!array.Active)
                    continue;
                report.Append(Borland.Vcl.Units.SysUtils.Format("BA %d %s: element size %d, max index %d, reads %d, writes %d, refs %d\r\n",
                    new object[] { i, array.BAName ?? "", (int)array.ElementSize, array.MaxIndex, (long)array.NumReads, (long)array.NumWrites, (long)array.NumRefs }));
            }
            File.WriteAllText(Borland.Vcl.Units.SysUtils.LocalPath(FileName), report.ToString(), Encoding.Default);
        }
    }
}
