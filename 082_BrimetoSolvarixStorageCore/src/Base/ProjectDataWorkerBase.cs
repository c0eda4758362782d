/*
 * Base for workers that load a project's data into a container held on the instance. Subclasses
 * implement ReadAll and record the read or write outcome in ReadWriteFileStatus, which only they
 * can set.
 */
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Base {
    public abstract class ProjectDataWorkerBase {
        #region Construction

        /// <summary>
        /// Starts with an empty container so subclasses can fill it without a null check. The
        /// public setter lets callers swap it for another one.
        /// </summary>
        public ProjectDataWorkerBase() {
            ProjectDataContainer = new ProjectDataContainer();
        }

        #endregion

        #region Properties

        public ProjectDataContainer ProjectDataContainer { get; set; }

        public ReadWriteFileStatusType ReadWriteFileStatus { get; protected set; }

        #endregion

        #region Functions

        public abstract Task ReadAll(bool compatibilityMode = false, CancellationToken token = default(CancellationToken));

        #endregion
    }
}
