/*
 * Base for workers that read a template into a container, write its GIS schema, and save or
 * restore its feature group list. The template's version is exposed through TemplateVersion, which
 * only subclasses can set.
 */
using System.Threading.Tasks;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Result;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Base {
    public abstract class TemplateWorkerBase {

        #region Construction

        public TemplateWorkerBase() {
            // An empty container exists from construction, before any ReadAll call.
            TemplateDataContainer = new TemplateDataContainer();
        }

        #endregion

        #region Properties

        public TemplateVersion TemplateVersion { get; protected set; }

        public TemplateDataContainer TemplateDataContainer { get; set; }

        #endregion

        #region Functions

        public abstract Task<DeserializeDataResult> ReadAll(DeserializeDataResult deserializeDataResult);

        public abstract bool WriteGisSchema();
        public abstract void RestoreFeatureGroupModelList();

        public abstract ProcessFeatureSaveResult SaveFeatureGroupModelList(string newName = null);

        #endregion
    }
}
