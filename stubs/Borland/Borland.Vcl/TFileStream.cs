// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the Pascal TFileStream; Mode combines fmCreate/fmOpenRead/fmOpenWrite/fmOpenReadWrite with a share mode.
using System.IO;

namespace Borland.Vcl
{
    public class TFileStream : TSystemStream
    {
        public const ushort fmCreate = 0xFFFF;

        public TFileStream(string fileName, ushort mode) : base(Open(fileName, mode))
        {
            FileName = fileName;
        }

        public TFileStream(string fileName, ushort mode, uint rights) : this(fileName, mode) { }

        public string FileName { get; private set; }

        private static Stream Open(string fileName, ushort mode)
        {
            try
            {
                if (mode == fmCreate || (mode & 0xFF00) == 0xFF00)
                    return new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                FileAccess access;
                switch (mode & 3)
                {
                    case 1: access = FileAccess.Write; break;
                    case 2: access = FileAccess.ReadWrite; break;
                    default: access = FileAccess.Read; break;
                }
                FileShare share;
                switch (mode & 0xF0)
                {
                    case 0x10: share = FileShare.None; break;
                    case 0x20: share = FileShare.Read; break;
                    case 0x30: share = FileShare.Write; break;
                    default: share = FileShare.ReadWrite; break;
                }
                return new FileStream(fileName, FileMode.Open, access, share);
            }
            catch (IOException e)
            {
                throw new EFOpenError(string.Format("Cannot open file \"{0}\". {1}", fileName, e.Message));
            }
            catch (System.UnauthorizedAccessException e)
            {
                throw new EFOpenError(string.Format("Cannot open file \"{0}\". {1}", fileName, e.Message));
            }
        }
    }
}
