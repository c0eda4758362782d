/*
 * Builds one shared data island manager and registers the Gestalt and Instructions data island
 * classes with it. Finalization frees that manager. The static constructor fills KindNames, hands
 * Finalization on as a finalize handler, then calls InitializeDataIslands, so the manager is set
 * before other code reads NFFXMLDataIslandManager.
 */
namespace NFFXML.Units {
    using Borland.Delphi;
    
    public sealed class NFFXML {
        public static TNFFXMLDataIslandManager NFFXMLDataIslandManager;
        
        public const string kXMLDataIslandGestalt = @"Gestalt";
        
        public const string kXMLDataIslandInstructions = @"Instructions";

        internal static string[] KindNames;

        private sealed class DataIslandRefs {
            private TNFFXMLDataIsland islandRef;
            
            private TNFFXMLDataIslandList islandListRef;
            
            private TNFFGestaltDataTypeSource gestaltDataTypeSourceRef;
            
            private TNFFGestaltDataIsland gestaltIslandRef;
            
            private TNFFInstructionsDataIsland instructionsIslandRef;
            
            private TNFFXMLDataIslandManager managerRef;
        }

        public static void Finalization() {
            // Requires InitializeDataIslands to have run first, since the field is null until
            // then.
            NFFXMLDataIslandManager.Free();
        }

        public static void InitializeDataIslands() {
            // Each call creates a new manager and registers Gestalt first, then Instructions.
            NFFXMLDataIslandManager = new TNFFXMLDataIslandManager();
            NFFXMLDataIslandManager.RegisterDataIslandClass(TNFFGestaltDataIsland.GestaltDataIslandClassRef.GestaltInstance);
            NFFXMLDataIslandManager.RegisterDataIslandClass(TNFFInstructionsDataIsland.InstructionsDataIslandClassRef.InstructionsInstance);
        }

        static NFFXML() {
            // Index 0 is "Unknown"; indexes 1 to 4 name the other kinds.
            KindNames = new string[] {"Unknown", "Road", "TIN", "Grid", "Linework"};
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            InitializeDataIslands();
        }
    }
}
