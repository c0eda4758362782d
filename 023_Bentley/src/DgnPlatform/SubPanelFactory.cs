using System.Collections.Generic;
using System.Windows.Forms;

using Bentley.DgnPlatform.Tools;
using Bentley.UI.Controls.WinForms;
using Bentley.Interop.MicroStationDGN;
using Bentley.UI.Captions;

namespace Bentley.DgnPlatform
    {
    /// <hidden />
    public class DgnViewExplorePanelFactory
        {
        private List<IDgnViewSubPanelFactory> m_panelFactories = null;
        private static DgnViewExplorePanelFactory s_instance = null;

        private DgnViewExplorePanelFactory()
            {
            }

        /// <summary>
        /// Gets a global Dgn View Panel Factory object.
        /// </summary>
        /// <remarks>
        /// Gets an instance of <see cref="DgnViewExplorePanelFactory"/>. Creates a new 
        /// <see cref="DgnViewExplorePanelFactory"/> if one does not already exist 
        /// with standard sub-panels Model and NamedView factories to be used with 
        /// the panels created.
        /// </remarks>
        public static DgnViewExplorePanelFactory Instance 
            {
            // The shared factory is created lazily with the Models and Views factories already
            // registered; the creation is not locked.
            get
                {
                if (null == s_instance)
                    {
                    s_instance = new DgnViewExplorePanelFactory();
                    s_instance.AddSubPanelFactory(new ModelPanelFactory());
                    s_instance.AddSubPanelFactory(new NamedViewPanelFactory());
                    }

                return s_instance;
                }
            }

        /// <summary>
        /// Adds a sub panel factory object to the list of sub panel factories.
        /// </summary>
        /// <remarks>
        /// Method should be called to add additional sub panel factories.
        /// Any panels created will be used in conjunction with subpanel created
        /// below.
        /// </remarks>
        /// <param name="subPanel"> The sub panel factories to add. </param>
        public void AddSubPanelFactory(IDgnViewSubPanelFactory subPanel)
            {
            if (null == m_panelFactories)
                m_panelFactories = new List<IDgnViewSubPanelFactory>();

            m_panelFactories.Add(subPanel);

            }

        /// <summary>
        /// Creates a <see cref="DgnViewExplorePanel"/>.
        /// </summary>
        /// <remarks>
        /// A valid <see cref="IndexedViewport"/> is required to create a panel.
        /// On a call to CreatePanel we also iterate over the subpanel
        /// factories and create subpanels for each sub panel and add them to
        /// the panel returned. This is a way of creating seperate explore panels
        /// with the same panel factories and using the correct view.
        /// </remarks>
        /// <param name="viewport"> The <see cref="IndexedViewport"/> used to create the panel and sub panels.</param>
        unsafe public DgnViewExplorePanel CreatePanel(IndexedViewport* viewport)
            {
            DgnViewExplorePanel panel = new DgnViewExplorePanel(viewport);

            // Every registered sub-panel factory makes a fresh sub-panel for this view, so each
            // explore panel has its own sub-panels.
            foreach (IDgnViewSubPanelFactory subPanelFactory in m_panelFactories)
                {
                panel.AddSubPanel(subPanelFactory.CreateSubPanel(viewport));
                }
            
            // Must run after all sub-panels are added, because the tabs are built only from the
            // sub-panels present at this point.
            panel.InitializeComponent();
            
            return panel;
            }
        }

    /// <summary>
    /// A custom DgnView Explore panel.
    /// </summary>
    /// <remarks>
    /// This panel holds the sub panels that are added to the explore view.
    /// </remarks>
    /// @see NamedViewPanel
    /// @see ModelPanel
    public class DgnViewExplorePanel : Panel
        {
        private TabControlEx m_tabControlEx;
        private List<ISubPanel> m_subPanels;

#pragma warning disable 0618

        unsafe public DgnViewExplorePanel(IndexedViewport* viewport)
            :
            base()
            {
            Dock = DockStyle.Fill;
            }

        public void AddSubPanel(ISubPanel subPanel)
            {

            if (null == m_subPanels)
                m_subPanels = new List<ISubPanel>();

            m_subPanels.Add(subPanel);
            }

        /// <summary>
        /// With no sub-panels added, the tab control is still created but stays empty.
        /// </summary>
        public void InitializeComponent()
            {
            TabControlEx tabControlEx = new TabControlEx();
            m_tabControlEx = tabControlEx;

            List<ISubPanel> subPanels = m_subPanels;
            if (null != subPanels)
                tabControlEx.AddSubPanels(subPanels);

            SuspendLayout();
            Controls.Add(m_tabControlEx);
            ResumeLayout();
            }

        protected override void Dispose(bool b)
            {
            if (b)
                {
                try
                    {
                    }
                finally
                    {
                    base.Dispose(true);
                    }
                }
            else
                base.Dispose(false);
            }
#pragma warning restore 0618
        }
    }
