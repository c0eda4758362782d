// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection of the host application's SDK: the objects a property grid shows, in order.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    /// <summary>The objects a property grid shows, in order.</summary>
    public class PGObjectCollection : Collection<PGObjectData>, PGObjectBase
    {
        public PGObjectCollection()
        {
        }

        public PGObjectCollection(Brimeto.Vce.UI.UIManager.ProjectSettingsBase projectSettings)
        {
            ProjectSettings = projectSettings;
        }

        /// <summary>The settings page the objects belong to.</summary>
        public Brimeto.Vce.UI.UIManager.ProjectSettingsBase ProjectSettings { get; }

        public void AddPropertyObjects(IEnumerable<IPGObject> objects)
        {
            foreach (IPGObject item in objects)
            {
                Add((PGObjectData)item);
            }
        }

        /// <summary>Writes the edited values back.</summary>
        public bool SaveData()
        {
            return Save();
        }

        protected virtual bool Save()
        {
            return true;
        }

        /// <summary>Whether a value changed since the last save.</summary>
        public bool IsDirty { get; private set; }

        protected void SetDirty()
        {
            IsDirty = true;
        }
    }
}
