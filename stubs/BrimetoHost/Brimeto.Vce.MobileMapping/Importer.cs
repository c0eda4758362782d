// Stand-in for Brimeto.Vce.MobileMapping.Importer of the host application's SDK: the mobile-mapping import; whether one runs.
namespace Brimeto.Vce.MobileMapping
{
    public class Importer
    {
        /// <summary>True while a mobile-mapping import runs (the stand-in runs none).</summary>
        public static bool ImportIsRunning { get; set; }
    
    
        /// <summary>Raised (with the importer as sender) when the import found something to warn of before it goes on; a handler may cancel.</summary>
        public static event System.ComponentModel.CancelEventHandler WarningsBeforeImportEvent;

        /// <summary>What the import found to warn of.</summary>
        public MobileMappingImportWarningsEnum mobileMappingImportWarnings { get; set; }

        /// <summary>Set to let a waiting import go on.</summary>
        public System.Threading.ManualResetEvent ImportResetEvent { get; } = new System.Threading.ManualResetEvent(false);

        /// <summary>Asks the UI about the warning found; true when the import may go on.</summary>
        public bool RaiseWarningsBeforeImport(MobileMappingImportWarningsEnum warning)
        {
            mobileMappingImportWarnings = warning;
            var args = new System.ComponentModel.CancelEventArgs();
            WarningsBeforeImportEvent?.Invoke(this, args);
            return !args.Cancel;
        }
    }
}
