using System.Linq;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Data.Interfaces;
using System.Xml.Serialization;

namespace Brimeto.Vis.UI.TccCommands
{
    /// <summary>
    /// Class used to export field data.
    /// </summary>
    public class CExportInputData : IExportInputData
    {

        #region Constructor

        public CExportInputData(ICollectionOfEntities oEntities, string sFilename)
        {
            m_EntitiesToExport = oEntities;
            FileName = sFilename;
        }

        #endregion // Constructor


        #region Properties
        /// <summary>
        /// Returns a reference to the ICollectionOfEntities in VCE that are to be exported.
        /// This can be either the same as 
        /// VisionVCE.Instance().SelectionManager.CollectionOfEntities or a collection of parent
        /// entities containing the entities from 
        /// VisionVCE.Instance().SelectionManager.CollectionOfEntities
        /// </summary> 
        public ICollectionOfEntities Selection
        {
            get { return m_EntitiesToExport; }
        }

        /// <summary>
        /// gets/sets the name used in exported file. 
        /// This can be the file name with extension or the name minus extension or just directory. 
        /// File Name can be set by the command.
        /// </summary>
        public string FileName
        {
            get
            {
                return m_sFilename;
            }
            set
            {
                m_sFilename = value;
            }
        }
        #endregion

        #region Protected Members
        /// <summary>
        /// Entities to export in VCE
        /// </summary>
        protected ICollectionOfEntities m_EntitiesToExport;        
        /// <summary>
        /// Name of the file if one to be exported
        /// </summary>
        private string m_sFilename;
        #endregion
    }
}
