/*
 * Supplies fixed host settings to the DesignSync connection by overriding members of
 * IHostAppDesignSyncConnection. Each override returns a constant or a system path, so the class
 * keeps no state and its members can be called in any order.
 */
using System.IO;
using Bentley.DesignSync.Interfaces;
using Bentley.DesignSync;

namespace Brimeto.Vce.Data.IModel
{
    //*****************************************************************************
    class HostManagerDSConnection : Bentley.DesignSync.Interfaces.IHostAppDesignSyncConnection
    {

        //*****************************************************************************
        public override string GetApplicationNameForAlwaysRejected()
        {
            return "TBE10.0";
        }
        //*****************************************************************************
        public override bool CreateTransactionLogEntries
        {
            get { return true; }
        }
        //*****************************************************************************
        public override string GetWorkingDirectory()
        {
            // Path.GetTempPath returns the current user's temp folder, so the working directory
            // follows the environment rather than any project.
            return System.IO.Path.GetTempPath();
        }
        //*****************************************************************************
        public override bool MandateCommitMessages
        {
            // Returns true on every call, like CreateTransactionLogEntries.
            get { return true; }
        }
    }
}
