// Stand-in for Brimeto.Vce.UI.Controls.DisplayWindow of the host application: the ids of the host's kinds of view window (the
// scan registration view's is the Guid its window class carries; the stand-in gives the others ids of its own).
using System;

namespace Brimeto.Vce.UI.Controls
{
    public static class DisplayWindow
    {
        public static readonly Guid HoopsPlanViewGUID = new Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5101");
        public static readonly Guid Hoops3DViewGUID = new Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5102");
        public static readonly Guid HoopsStationViewGUID = new Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5103");
        public static readonly Guid HoopsAerialStationViewGUID = new Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5104");
        public static readonly Guid HoopsRunViewGUID = new Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5105");
        public static readonly Guid HoopsRunViewMx7GUID = new Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5106");
        public static readonly Guid HoopsSheetViewGUID = new Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5107");
        public static readonly Guid LimitSlicerViewGUID = new Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5108");
        public static readonly Guid ScanRegistrationViewGUID = new Guid("16378547-B2E9-4E63-9B8C-B21F169394DB");

        /// <summary>The kinds of display the views run on.</summary>
        public enum ArchitectureType
        {
            Win32,
            Win64,
            OpenGL
        }

        /// <summary>The display the views run on: the process's (32 or 64 bits).</summary>
        public static ArchitectureType Architecture => System.Environment.Is64BitProcess ? ArchitectureType.Win64 : ArchitectureType.Win32;
    }
}
