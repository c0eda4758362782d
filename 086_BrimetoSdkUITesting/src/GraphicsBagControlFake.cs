/*
 * Graphics bag control test double that counts RefreshFromBag calls for tests to check. Its bag is
 * a Moq mock, so every bag member returns a default value unless set up.
 */
using Moq;
using Brimeto.Sdk.Interfaces.UserInterfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI.Testing
{
    public class GraphicsBagControlFake : UIElementAdapterFake, IGraphicsBagControlAdapter, IGraphicsBagControl
    {
        public int RefreshCount { get; private set; }

        /// <summary>
        /// Lets a test count refreshes from a known starting point of zero.
        /// </summary>
        public void ResetRefreshCount()
        {
            RefreshCount = 0;
        }

        IBagControl _bag;

        public GraphicsBagControlFake()
        {
            _bag = new Mock<IBagControl>().Object;
        }

        public IBagControl Bag => _bag;

        public void RefreshFromBag(bool fitExtents)
        {
            // fitExtents is ignored. Refresh does not change the count.
            RefreshCount++;
        }

        public void Refresh() 
        {
        }

        public void CreateHoopsPanelView(IProject project)
        {
        }
    }
}
