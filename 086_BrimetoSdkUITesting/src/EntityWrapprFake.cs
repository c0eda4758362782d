/*
 * Test double for a UI entity wrapper. It holds any object and gives fixed results: blank
 * descriptions, a new 19 by 19 bitmap on each read, an empty property collection and no valid
 * property keys.
 */
using System.Collections.Generic;
using Brimeto.Properties;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Sdk.UI.Testing
{
    public class EntityWrapprFake : IUIEntityWrapper
    {
        public object Entity { get; set; }
        /// <summary>
        /// The interface view of Entity casts with as, so it yields null whenever the stored object
        /// is not an ISnapIn.
        /// </summary>
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn IUIEntityWrapper.Entity => Entity as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;
        public string TypeDescription => string.Empty;
        public string Description => string.Empty;
        public IRasterBitmap Image => new RasterBitmapFake(19, 19);

        public CommonPropertyGridCollection MyPropertyCollection(object MyObject, CommonPropertyGridCollection CommonPropertyGridCollection)
        {
            return new CommonPropertyGridCollection();
        }

        public List<System.Guid> ValidPropertyKeys()
        {
            return new List<System.Guid>();
        }
    }
}
