/*
 * Holds a snap-in reference together with a flag saying whether that snap-in defines the composite
 * geometry's shape, as a plain in-memory value with no persistence or transactions.
 */
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.CompositeEntities.Interfaces;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
    public class CompositeGeometryEntity : ICompositeGeometryEntity
    {

        readonly ISnapIn _snapIn;
        bool _definesGeometry = false;

        #region Constructors
        public CompositeGeometryEntity(ISnapIn snapIn, bool definesGeometry)
        {
            _snapIn = snapIn;
            DefinesGeometry = definesGeometry;
        }

        /// <summary>
        /// Copies the other entity's snap-in reference and flag; a later change to either copy's
        /// flag does not affect the other.
        /// </summary>
        public CompositeGeometryEntity(ICompositeGeometryEntity cge)
        {
            _snapIn = cge.SnapIn;
            DefinesGeometry = cge.DefinesGeometry;
        }
        #endregion

        #region Properties
        public ISnapIn SnapIn
        {
            get { return _snapIn; }
        }

        public bool DefinesGeometry
        {
            get
            {
                return _definesGeometry;
            }
            set
            {
                _definesGeometry = value;
            }
        }
        #endregion
    }
}
