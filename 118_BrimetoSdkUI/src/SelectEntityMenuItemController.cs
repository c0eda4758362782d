using System;
using System.Text;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Use this class to create a menu item for a menu that allows the user to select an entity that has hit-testable graphics
    /// </summary>
    public class SelectEntityMenuItemController : IMenuItemController, IComparable
    {       
        /// <summary>
        /// Creates a new menu item for the given entity
        /// </summary>
        /// <param name="entityWrapper">The entity you want to embed in the menu item</param>
        /// <param name="componentId">The kind of component for which you would like to add a description (or null if you don't want an additional description)</param>
        /// <param name="onClick">Event handler that should be called back when the user selects this menu item</param>
        public SelectEntityMenuItemController(IUIEntityWrapper entityWrapper, string componentId, EventHandler onClick)
        {
            this.onClick = onClick;

            serialNumber = entityWrapper.Entity.SerialNumber;
            typeHashcode = entityWrapper.Entity.GetType().GetHashCode();
            this.componentId = componentId;
            Enabled = true;

            string description = null;
            IEntity entity = entityWrapper.Entity;
            StringBuilder sb = new StringBuilder(entityWrapper.TypeDescription);
            if (entityWrapper is IComponentDescriptionProvider)
            {
                if (componentId != null)
                {
                    description = ((IComponentDescriptionProvider)entityWrapper).GetComponentDescription(componentId);
                }
            }

            if (description != null && description.Length > 0)
            {
                sb.Append(": " + description);
            }
            else if (entityWrapper.Description != null && entityWrapper.Description.Length > 0)
            {
                sb.Append(": " + entityWrapper.Description);
            }

            if (entity is IViewMember)
            {
                IProject    project = (IProject) ((IProjectSite) ((IProjectEntity) entity).GetSite()).HostingProject;
                IViewMember viewMember = (IViewMember) entity;

                Layer layer = ((IProjectInternals) project).Concordance.Lookup(viewMember.Layer) as Layer;

                if (layer != null)
                {
                    sb.Append(" on " + layer.Name + " layer");
                }
            }

            if (sb.Length == 0)
            {
                sb.AppendFormat("SN: {0}", SerialNumber);
            }
            else if (sb.Length > 40)
            {
                sb.Remove(40, sb.Length - 40);
                sb.Append("...");
            }

            Text = sb.ToString();
        }

        /// <summary>
        /// The text for the menu item
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }

            private set
            {
                this.text = value;
            }
        }

        /// <summary>
        /// The serial number of the entity for the menu item
        /// </summary>
        public uint SerialNumber => serialNumber;

        /// <summary>
        /// The type hashcode of the entity for the menu item
        /// </summary>
        public int TypeHashcode => typeHashcode;

        /// <summary>
        /// The component ID that has additional description
        /// </summary>
        public string ComponentId => componentId;

        /// <summary>
        /// Used for comparison to sort menu items for selecting entities
        /// </summary>
        /// <param name="obj">Other object being compared to this one</param>
        /// <returns><see cref="IComparable.CompareTo(object)"/></returns>
        public int CompareTo(object obj)
        {
            SelectEntityMenuItemController other = (SelectEntityMenuItemController) obj;
            int result = TypeHashcode.CompareTo(other.TypeHashcode);

            if (result == 0)
            {
                result = Text.CompareTo(other.Text);
            }

            return result;
        }

        /// <summary>
        /// Sets the menu item properties to the values needed for this select entity menu item
        /// </summary>
        /// <param name="menuItemAdapter">The menu item adapter where the menu item controller's values will be copied</param>
        public void SetMenuItem(IMenuItemAdapter menuItemAdapter)
        {
            menuItemAdapter.DisplayName = Text;
            menuItemAdapter.OnClickedAction = InvokeOnClick;
            menuItemAdapter.IsEnabled = Enabled;
        }

        /// <summary>
        /// Indicates whether or not the menu item for this entity is enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }

            set
            {
                this.enabled = value;
            }
        }

        private void InvokeOnClick()
        {
            onClick(this, new EventArgs());
        }

        private uint   serialNumber;
        private int    typeHashcode;
        private string text;
        EventHandler   onClick;
        string         componentId;
        bool           enabled;
    }
}
