/*
 * Defines two serializable display-setting models for cracks, an abstract property-change base,
 * and a command that opens the cracks view. One model pairs a damage-area type with a colour and
 * visibility, and the other pairs a width range with a colour and visibility. Each setter on the
 * models raises the shared ViewModelChanged delegate only when the value differs. The base class
 * implements INotifyPropertyChanged with a switch that can drop notifications. The command adds
 * the cracks view window only while a project is open, and enables its tool only when a project is
 * supplied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;


namespace GARTEBEX.UI.CrackCommands
{
	namespace ViewModels
	{
		
		/// <summary>
		/// The display text in DamageType is derived once from the enum at construction and has no
		/// setter, so it never changes afterward.
		/// </summary>
		[Serializable]
		public class DamageTypeColorViewModel
		{
			
			public bool Visibility
			{
				get
				{
					return this.m_Visibility;
				}
				set
				{
					// Assigning the current value raises nothing. The delegate is copied to a
					// local before the null check, so a handler removed in between cannot cause a
					// null call.
					if (value != this.m_Visibility)
					{
						this.m_Visibility = value;
						EventHandler viewModelChanged = this.ViewModelChanged;
						if (viewModelChanged != null)
						{
							// The sender is null, so handlers cannot tell from the arguments which
							// instance changed.
							viewModelChanged(null, EventArgs.Empty);
						}
					}
				}
			}

			
			public string DamageType
			{
				get
				{
					return this.m_DamageType;
				}
			}

			
			public Color Color
			{
				get
				{
					return this.m_Color;
				}
				set
				{
					if (value != this.m_Color)
					{
						this.m_Color = value;
						EventHandler viewModelChanged = this.ViewModelChanged;
						if (viewModelChanged != null)
						{
							viewModelChanged(null, EventArgs.Empty);
						}
					}
				}
			}

			
			public DamageTypeColorViewModel()
			{
				// Setters run here while ViewModelChanged is still null, so construction raises no
				// notification.
				this.Visibility = true;
				this.m_DamageTypeEnum = DamageArea.DamageAreaType.WaterLeak;
				this.Color = Color.Black;
				this.m_DamageType = this.GetDamageTypeString(this.m_DamageTypeEnum);
			}

			
			public DamageTypeColorViewModel(bool visibility, DamageArea.DamageAreaType damageType, Color color)
			{
				this.Visibility = visibility;
				this.m_DamageTypeEnum = damageType;
				this.m_DamageType = this.GetDamageTypeString(this.m_DamageTypeEnum);
				this.Color = color;
			}

			
			/// <summary>
			/// The four known types map to StrongTypedStringTable entries. Any other value falls
			/// back to its enum name from ToString.
			/// </summary>
			private string GetDamageTypeString(DamageArea.DamageAreaType damageType)
			{
				switch (damageType)
				{
				case DamageArea.DamageAreaType.WaterLeak:
				    return StrongTypedStringTable.WaterLeak;
				case DamageArea.DamageAreaType.Lime:
				    return StrongTypedStringTable.Lime;
				case DamageArea.DamageAreaType.Abrasion:
				    return StrongTypedStringTable.Abrasion;
				case DamageArea.DamageAreaType.RebarExposure:
				    return StrongTypedStringTable.RebarExposure;
				default:
				    return damageType.ToString();
				}
			}

			
			/// <summary>
			/// Returns the enum value itself, whereas DamageType holds display text.
			/// </summary>
			public DamageArea.DamageAreaType GetDamageType()
			{
				return this.m_DamageTypeEnum;
			}

			
			private bool m_Visibility;

			
			private string m_DamageType;

			
			private Color m_Color;

			
			public EventHandler ViewModelChanged;

			
			private DamageArea.DamageAreaType m_DamageTypeEnum;
		}
	}
}
namespace GARTEBEX.UI.CrackCommands.TotalStationViewer
{
	namespace ViewModels
	{
		
		/// <summary>
		/// Holds a width interval from WidthS to WidthE with a colour and visibility flag,
		/// defaulting to 0.0 through 5.0 in black. Nothing checks that WidthS does not exceed
		/// WidthE, so callers own that ordering.
		/// </summary>
		[Serializable]
		public class WidthColorViewModel
		{
			
			public bool CrackVisible
			{
				get
				{
					return this.m_CrackVisible;
				}
				set
				{
					if (value != this.m_CrackVisible)
					{
						this.m_CrackVisible = value;
						EventHandler viewModelChanged = this.ViewModelChanged;
						if (viewModelChanged != null)
						{
							viewModelChanged(null, EventArgs.Empty);
						}
					}
				}
			}

			
			public double WidthS
			{
				get
				{
					return this.m_WidthS;
				}
				set
				{
					// The comparison is exact, so 0.1 versus 0.1000001 counts as a change. Because
					// NaN != NaN is true, assigning NaN raises the delegate every time, even when
					// NaN is already stored.
					if (value != this.m_WidthS)
					{
						this.m_WidthS = value;
						EventHandler viewModelChanged = this.ViewModelChanged;
						if (viewModelChanged != null)
						{
							viewModelChanged(null, EventArgs.Empty);
						}
					}
				}
			}

			
			public double WidthE
			{
				get
				{
					return this.m_WidthE;
				}
				set
				{
					if (value != this.m_WidthE)
					{
						this.m_WidthE = value;
						EventHandler viewModelChanged = this.ViewModelChanged;
						if (viewModelChanged != null)
						{
							viewModelChanged(null, EventArgs.Empty);
						}
					}
				}
			}

			
			public Color WidthColor
			{
				get
				{
					return this.m_WidthColor;
				}
				set
				{
					if (value != this.m_WidthColor)
					{
						this.m_WidthColor = value;
						EventHandler viewModelChanged = this.ViewModelChanged;
						if (viewModelChanged != null)
						{
							viewModelChanged(null, EventArgs.Empty);
						}
					}
				}
			}

			
			public WidthColorViewModel()
			{
				this.WidthS = 0.0;
				this.WidthE = 5.0;
				this.WidthColor = Color.Black;
				this.CrackVisible = true;
			}

			
			public WidthColorViewModel(double widthS, double widthE, Color widthColor, bool crackVisible)
			{
				this.WidthS = widthS;
				this.WidthE = widthE;
				this.CrackVisible = crackVisible;
				this.WidthColor = widthColor;
			}

			
			private bool m_CrackVisible;

			
			private double m_WidthS;

			
			private double m_WidthE;

			
			private Color m_WidthColor;

			
			public EventHandler ViewModelChanged;
		}
	}
}
namespace GARTEBEX.UI.CrackCommands.TotalStationViewer
{
	namespace Utility
	{
		
		public abstract class ViewModelBase : INotifyPropertyChanged
		{
			
			public event PropertyChangedEventHandler PropertyChanged;

				
			/// <summary>
			/// Empty by default; derived classes override it to supply their own refresh.
			/// </summary>
			public virtual void RefreshProperties()
			{
			}

				
			public virtual void ForcePropertyChangedIfEnabled(params string[] propertyNames)
			{
				this.OnPropertyChanged(propertyNames);
			}

				
			/// <summary>
			/// A null or empty name list raises one notification with an empty property name, which
			/// INotifyPropertyChanged consumers read as "all properties changed". Otherwise one
			/// event is raised per name in order, with duplicates included.
			/// </summary>
			protected virtual void OnPropertyChanged(params string[] propertyNames)
			{
				if (propertyNames == null || propertyNames.Length == 0)
				{
					this.RaisePropertyChangedIfEnabled("");
				}
				else
				{
					foreach (string text in propertyNames)
					{
						this.RaisePropertyChangedIfEnabled(text);
					}
				}
			}

				
			protected void RaisePropertyChangedIfEnabled(string propertyName)
			{
				PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
				if (propertyChanged != null)
				{
					// While PropertyChangedEnabled is false, notifications are discarded rather
					// than queued. Re-enabling does not replay them, though
					// ForcePropertyChangedIfEnabled with no names then signals a full refresh.
					if (this.PropertyChangedEnabled)
					{
						propertyChanged(this, new PropertyChangedEventArgs(propertyName));
					}
				}
			}

				
			public bool PropertyChangedEnabled = true;
		}
	}
}
namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{

	[CommandAttribute]
	[Guid("CFCC9F32-C075-4DCC-862A-7C7F7AB4BEC5")]
	public class CracksViewCmd : CrackCommandBaseJapan, ILicense, ICommandIconExtension
	{
		
		public override string Key
		{
			get
			{
				return "";
			}
		}
		
		public override string CommandName
		{
			get
			{
				return StrongTypedStringTable.CracksView_CommandName;
			}
		}
		
		public override string Caption
		{
			get
			{
				return StrongTypedStringTable.CracksView_Caption;
			}
		}
		
		public override string Category
		{
			get
			{
				return ToolCategoryStrings.View;
			}
		}
		
		public override IRasterBitmap ImageSmall
		{
			get
			{
				return base.GetCommandImage(null, true);
			}
		}


		public override string HelpTopic
		{
			get
			{
				return "";
			}
		}
		
		protected override string NamedDestination
		{
			get
			{
				return "";
			}
		}

		public override void Execute(params object[] parameters)
		{
			// Without a current project the call does nothing. Otherwise it asks the main window's
			// view manager to add the window identified by the CracksViewWindow type GUID.
			if (BrimetoOffice.TheOffice.CurrentProject != null)
			{
				IViewWindowManager appViewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
				appViewManager.AddViewWindow(typeof(CracksViewWindow.CracksViewWindow).GUID);
			}
		}
		
		public override void UpdateTool(ToolBase tool, UIProject currentProject)
		{
			// Enables the tool only when a project is passed in, matching the project check in
			// Execute.
			tool.SharedProps.Enabled = (currentProject != null);
		}
		
		public override Feature[] LicenseCodes
		{
			get
			{
				// Builds a new one-element array on each read, listing the single feature this
				// command requires.
				Feature[] array = new Feature[1];
				array[0] = (Feature)30;
				return array;
			}
		}
	}
}
