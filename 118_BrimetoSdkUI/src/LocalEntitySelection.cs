/*
 * Builds a context menu that lists the entities found at a pick point, so the user can choose one.
 * ListEntities looks up each serial in the hosting project's concordance. It labels each entity
 * found with its type and description, plus its layer name when it has one, and shortens long
 * labels. It then sorts the items by entity type and label, inserts an extra controller between
 * type groups and shows the menu at the pick location. Clicking an item raises the click handler
 * with that item as sender, so the handler can read the entity serial, the view and the owning
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	public class LocalEntitySelection
	{
		public SnapMode[] SnapModes;

		public Limits3D Aperture;

		public Point3D PointInViewContainer;

		public class LocalPickMenuItem : IMenuItemController, IComparable
		{
			private readonly uint serialNumber;

			private readonly IViewSupportsCursor messagingView;

			private readonly int entityTypeHash;

			private LocalEntitySelection parent;

			private EventHandler onClick;

			private string text;

			private bool enabled;

			public string Text
			{
				get
				{
					return text;
				}
				set
				{
					text = value;
				}
			}

			public LocalEntitySelection EntitySelection => parent;

			public uint EntitySerial => serialNumber;

			public IViewSupportsCursor View => messagingView;

			public int EntityTypeHash => entityTypeHash;

			public LocalPickMenuItem(string caption, IViewSupportsCursor view, Type entityType, uint entitySerial, EventHandler onClick, LocalEntitySelection parent)
			{
				this.parent = parent;
				Enabled = true;
				Text = caption;
				this.onClick = onClick;
				serialNumber = entitySerial;
				// Only the runtime type's hash is kept; items of the same type get equal values,
				// which drives both sorting and grouping.
				entityTypeHash = entityType.GetHashCode();
				messagingView = view;
			}

			public int CompareTo(object obj)
			{
				// Array.Sort only passes items from the same array here; any other object type
				// would throw InvalidCastException.
				LocalPickMenuItem localPickMenuItem = (LocalPickMenuItem)obj;
				// Orders by type hash first and uses the caption's culture-sensitive string
				// comparison only to break ties within a type.
				int comparison = entityTypeHash - localPickMenuItem.entityTypeHash;
				if (comparison == 0)
				{
					comparison = Text.CompareTo(localPickMenuItem.Text);
				}
				return comparison;
			}

			public void SetMenuItem(IMenuItemAdapter menuItemAdapter)
			{
				menuItemAdapter.DisplayName = Text;
				// The adapter gets a wrapper that passes this item as sender rather than the
				// adapter's own arguments.
				menuItemAdapter.OnClickedAction = delegate
				{
					onClick(this, new EventArgs());
				};
				menuItemAdapter.IsEnabled = Enabled;
			}

			public bool Enabled
			{
				get
				{
					return enabled;
				}
				set
				{
					enabled = value;
				}
			}
		}

		private EventHandler OnMenuItemSelected;

		private readonly IEntityWrapperFactory entityWrapperFactory;

		private IViewSupportsCursor messagingView;

		public EventHandler OnClick
		{
			set
			{
				OnMenuItemSelected = value;
			}
		}

		public IViewSupportsCursor MessagingView
		{
			set
			{
				messagingView = value;
			}
		}

		public LocalEntitySelection(IViewSupportsCursor messagingView, EventHandler onClick, IEntityWrapperFactory entityWrapperFactory)
		{
			this.messagingView = messagingView;
			this.entityWrapperFactory = entityWrapperFactory;
			OnClick = onClick;
		}

		public void ListEntities(uint[] serials, Point pickLocation)
		{
			// An empty pick shows no menu.
			if (serials.Length == 0)
			{
				return;
			}
			// Only rendered-model views can show the menu; other views return silently.
			if (messagingView is IRenderedModel)
			{
				ISpacialMemberManagement spacialMemberManagement = (ISpacialMemberManagement)((IRenderedModel)messagingView).ViewContainer;
				if (spacialMemberManagement == null)
				{
					return;
				}
				Project project = (Project)((IProjectSite)spacialMemberManagement).HostingProject;
				IConcordanceAccess concordance = project.Concordance;
				// Sized for every serial; serials the concordance cannot resolve are skipped, so
				// itemCount may end lower.
				LocalPickMenuItem[] menuItems = new LocalPickMenuItem[serials.Length];
				int itemCount = 0;
				for (int i = 0; i < serials.Length; i++)
				{
					uint serial = serials[i];
					ISnapIn snapIn = concordance.Lookup(serial);
					if (snapIn != null)
					{
						IUIEntityWrapper entityWrapper = entityWrapperFactory.Create(snapIn);
						// Label example: type "Line" and description "L1" give "Line L1", and then
						// " [Walls]" if the entity's layer is named Walls.
						StringBuilder stringBuilder = new StringBuilder(entityWrapper.TypeDescription + " " + entityWrapper.Description);
						if (snapIn is IViewMember)
						{
							_ = (IProjectEntity)snapIn;
							// A layer serial that is missing or does not resolve to a Layer adds
							// no suffix.
							Layer layer = concordance.Lookup(((IViewMember)snapIn).Layer) as Layer;
							if (layer != null)
							{
								stringBuilder.Append(" [" + layer.Name + "]");
							}
						}
						// A 50-character label keeps its first 40 characters plus "...", 43 in
						// total.
						if (stringBuilder.Length > 40)
						{
							stringBuilder.Remove(40, stringBuilder.Length - 40);
							stringBuilder.Append("...");
						}
						// The handler delegate is bound now, so a later OnClick assignment does
						// not affect items already built.
						menuItems[itemCount++] = new LocalPickMenuItem(stringBuilder.ToString(), messagingView, snapIn.GetType(), serial, OnMenuItemSelected.Invoke, this);
					}
				}
				if (itemCount == 0)
				{
					return;
				}
				// Trims the unused trailing slots so that Sort never compares null entries.
				Array.Resize(ref menuItems, itemCount);
				Array.Sort(menuItems);
				// Starting from the first item's hash keeps anything from being inserted before
				// the first group.
				int hashCode = menuItems[0].EntityTypeHash;
				List<IMenuItemController> menuItemControllers = new List<IMenuItemController>();
				for (int j = 0; j < menuItems.Length; j++)
				{
					if (menuItems[j].EntityTypeHash != hashCode)
					{
						// Hashes A, A, B yield A, A, MenuItemController(null), B.
						menuItemControllers.Add(new MenuItemController(null));
						hashCode = menuItems[j].EntityTypeHash;
					}
					menuItemControllers.Add(menuItems[j]);
				}
				messagingView.CursorDisplayControl.ShowContextMenu(menuItemControllers, pickLocation);
			}
		}
	}
}
