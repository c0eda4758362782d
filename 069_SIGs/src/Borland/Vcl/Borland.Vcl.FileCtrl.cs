/*
 * Declares the FileCtrl option types in pairs. Each pair has a plain enum that numbers the options
 * from 0 and a [Flags] set enum, linked to it by TSetElementType, where the option numbered n is
 * the bit 1 << n. TTextCase and TDriveType stand alone.
 */
namespace Borland.Vcl {
    using System;
    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
    public enum TFileAttr : byte {
        ftReadOnly = 0, ftHidden = 1, ftSystem = 2, ftVolumeID = 3, ftDirectory = 4, ftArchive = 5, ftNormal = 6
    }
    [Borland.Delphi.TSetElementType(typeof(TFileAttr))]
    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
    [Flags, Serializable]
    public enum TFileType : byte {
        ftReadOnly = 1, ftHidden = 2, ftSystem = 4, ftVolumeID = 8, ftDirectory = 16, ftArchive = 32, ftNormal = 64
    }
    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
    public enum TSelectDirExtOpt : byte {
        sdNewFolder = 0, sdShowEdit = 1, sdShowShares = 2, sdNewUI = 3, sdShowFiles = 4, sdValidateDir = 5
    }
    [Borland.Delphi.TSetElementType(typeof(TSelectDirExtOpt))]
    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
    [Flags, Serializable]
    public enum TSelectDirExtOpts : byte {
        sdNewFolder = 1, sdShowEdit = 2, sdShowShares = 4, sdNewUI = 8, sdShowFiles = 16, sdValidateDir = 32
    }
    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
    public enum TSelectDirOpt : byte {
        sdAllowCreate = 0, sdPerformCreate = 1, sdPrompt = 2
    }
    [Borland.Delphi.TSetElementType(typeof(TSelectDirOpt))]
    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
    [Flags, Serializable]
    public enum TSelectDirOpts : byte {
        sdAllowCreate = 1, sdPerformCreate = 2, sdPrompt = 4
    }
    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
    public enum TTextCase : byte {
        tcLowerCase = 0, tcUpperCase = 1
    }
    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl")]
    public enum TDriveType : byte {
        dtUnknown = 0, dtNoDrive = 1, dtFloppy = 2, dtFixed = 3, dtNetwork = 4, dtCDROM = 5, dtRAM = 6
    }
}
