using System;
using System.Windows.Forms;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Interfaces.Units;
namespace Brimeto.Vce.UI.ScanningCommands
{	/// <summary>
	/// Summary description for ScanRegistrationResultEditor
	/// </summary>
	public partial class ScanRegistrationResultEditor : System.Windows.Forms.Form
	{	
		/// <summary>
		/// The RMS settings
		/// </summary>
		private Tuple<double, double> m_RmsSettings;
		/// <summary>
		/// The Overlap settings
		/// </summary>
		private Tuple<double, double> m_OverlapSettings;

		/// <summary>
		/// Gets the Overlap settings
		/// </summary>
		public Tuple<double, double> OverlapSettings
		{
			get { return m_OverlapSettings; }
		}
		/// <summary>
		/// Gets the RMS settings
		/// </summary>
		public Tuple<double, double> RMSSettings
		{
			get { return m_RmsSettings; }
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public ScanRegistrationResultEditor( Tuple<double, double> aRMSSettings, Tuple<double, double > aOverlapSettings)
		{	
			InitializeComponent();
            
			Project tmpProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            
            m_OverlapSettings = aOverlapSettings;
            m_RmsSettings = aRMSSettings;
           
            m_Distance_Rms.Text = tmpProject.Units.Linear.Format(m_RmsSettings.Item1);
            m_Distance_Rms2D.Text = tmpProject.Units.Linear.Format(m_RmsSettings.Item2);
            m_NumericEdit_Overlap.Value = m_OverlapSettings.Item1;
            m_NumericEdit_Distance.Value = m_OverlapSettings.Item2;

            return;
		}
		/// <summary>
		/// Specifies if the RMS is good
		/// </summary>
		/// <returns></returns>
		private bool IsRmsValid()
		{
			return double.IsNaN( m_Distance_Rms.Distance ) == false;
		}
		/// <summary>
		/// Specifies if the RMS2D is good
		/// </summary>
		/// <returns></returns>
		private bool IsRms2DValid()
		{
			return double.IsNaN( m_Distance_Rms2D.Distance ) == false;
		}
		/// <summary>
		/// Specifies if the Overlap is good
		/// </summary>
		/// <returns></returns>
		private bool IsOverlapValid()
		{
			return double.IsNaN( m_NumericEdit_Overlap.Value ) == false && m_NumericEdit_Overlap.Value>=0 && m_NumericEdit_Overlap.Value<=100;
		}
		/// <summary>
		/// Specifies if the Overlap is good
		/// </summary>
		/// <returns></returns>
		private bool IsOverlapDistanceValid()
		{
			return double.IsNaN( m_NumericEdit_Distance.Value ) == false && m_NumericEdit_Distance.Value >=0 && m_NumericEdit_Distance.Value <= 100;
		}
		private void UpdateButtons()
		{
			return;
		}
		#region Event Handlers
		/// <summary>
		/// Handles the validation of the settings
		/// </summary>
		/// <returns></returns>
		private bool ValidateSettings()
		{
			bool tmpIsValid = ValidateRms();
			if ( ValidateRms2D() == false )
				tmpIsValid = false;
			if ( ValidateOverlap() == false )
				tmpIsValid = false;
			if ( ValidateOverlapDistance() == false )
				tmpIsValid = false;
			// return the result
			return tmpIsValid;
		}
		/// <summary>
		/// Validation of the RMS value
		/// </summary>
		/// <returns></returns>
		private bool ValidateRms()
		{
		    m_StatusProvider.SetError(m_Distance_Rms, "");
			// check if the RMS value is valid
			 
			    bool tmpIsValid = IsRmsValid();
			    if ( tmpIsValid == false )
			    {
                m_StatusProvider.SetError(m_Distance_Rms, StrongTypedStringTable.ScanRegistrationResultEditor_BadValue);
            } 
			    else
			    {
                // get the value
                m_RmsSettings = new Tuple<double, double>(m_Distance_Rms.Distance, m_RmsSettings.Item2);

                tmpIsValid = m_RmsSettings.Item1 > m_RmsSettings.Item2;
                if (tmpIsValid == false)
                    m_StatusProvider.SetError(m_Distance_Rms, StrongTypedStringTable.ScanRegistrationResultEditor_BadValue_Superior);
            }
			UpdateButtons();
			
			// return the result
			return tmpIsValid;
		}
		/// <summary>
		/// Validation of the RMS2D value
		/// </summary>
		/// <returns></returns>
		private bool ValidateRms2D()
		{
		    m_StatusProvider.SetError(m_Distance_Rms2D, "");
			// check if the RMS2D value is valid
			
			    bool tmpIsValid = IsRms2DValid();
			    if ( tmpIsValid == false)
			    {
                m_StatusProvider.SetError(m_Distance_Rms2D, StrongTypedStringTable.ScanRegistrationResultEditor_BadValue);
			    }
			    else
			    {
                // get the value
                m_RmsSettings = new Tuple<double, double>(m_RmsSettings.Item1, m_Distance_Rms2D.Distance);

                tmpIsValid = m_RmsSettings.Item1 > m_RmsSettings.Item2;
                if (tmpIsValid == false)
                    m_StatusProvider.SetError(m_Distance_Rms2D, StrongTypedStringTable.ScanRegistrationResultEditor_BadValue_Superior);
            }

			UpdateButtons();
			
			// return the result
			return tmpIsValid;
		}
		/// <summary>
		/// Validation of the Overlap value
		/// </summary>
		/// <returns></returns>
		private bool ValidateOverlap()
		{
		    m_StatusProvider.SetError(m_NumericEdit_Overlap, "");
			// check if the Overlap value is valid
			
			    bool tmpIsValid = IsOverlapValid();
			    if ( tmpIsValid == false )
			    {
                m_StatusProvider.SetError(m_NumericEdit_Overlap, StrongTypedStringTable.ScanRegistrationResultEditor_BadValue);
			    }
			    else
			    {
                // get the value
                m_OverlapSettings = new Tuple<double, double>(m_NumericEdit_Overlap.Value, m_OverlapSettings.Item2);

                tmpIsValid = m_OverlapSettings.Item1 < m_OverlapSettings.Item2;
                if (tmpIsValid == false)
                    m_StatusProvider.SetError(m_NumericEdit_Overlap, StrongTypedStringTable.ScanRegistrationResultEditor_BadValue_Inferior);
            }

			UpdateButtons();
			
			// return the result
			return tmpIsValid;
		}
		/// <summary>
		/// Validation of the Overlap value
		/// </summary>
		/// <returns></returns>
		private bool ValidateOverlapDistance()
		{
		    m_StatusProvider.SetError(m_NumericEdit_Distance, "");
			// check if the Overlap value is valid
			
			    bool tmpIsValid = IsOverlapDistanceValid();
			    if ( tmpIsValid == false )
			    {
                m_StatusProvider.SetError(m_NumericEdit_Distance, StrongTypedStringTable.ScanRegistrationResultEditor_BadValue);
			    }
			    else
			    {
                // get the value
                m_OverlapSettings = new Tuple<double, double>(m_OverlapSettings.Item1, m_NumericEdit_Distance.Value);

                tmpIsValid = m_OverlapSettings.Item1 < m_OverlapSettings.Item2;
                if (tmpIsValid == false)
                    m_StatusProvider.SetError(m_NumericEdit_Distance, StrongTypedStringTable.ScanRegistrationResultEditor_BadValue_Inferior);
            }

			UpdateButtons();
			
			// return the result
			return tmpIsValid;
		}
		/// <summary>
		/// On click
		/// </summary>
		/// <param name="a_Obj"></param>
		/// <param name="a_EventArgs"></param>
		private void OnOkClick( Object a_Obj, EventArgs a_EventArgs )
		{	// validate
			bool tmpOk = ValidateSettings();
			if ( tmpOk == true )
			{	//Set the result
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				//Close the window if the validation  is ok
				this.Close();
			}
		}
		/// <summary>
		/// On validated of the RMS
		/// </summary>
		/// <param name="a_Obj"></param>
		/// <param name="a_EventArgs"></param>
		private void OnRmsValidated( Object a_Obj, EventArgs a_EventArgs )
		{//Validate the settings
			ValidateSettings();
		}
		/// <summary>
		/// On validated of the RMS2D
		/// </summary>
		/// <param name="a_Obj"></param>
		/// <param name="a_EventArgs"></param>
		private void OnRms2DValidated( Object a_Obj, EventArgs a_EventArgs )
		{//Validate the settings
			ValidateSettings();
		}
		/// <summary>
		/// On validated of the Overlap
		/// </summary>
		/// <param name="a_Obj"></param>
		/// <param name="a_EventArgs"></param>
		private void OnOverlapValidated( Object a_Obj, EventArgs a_EventArgs )
		{//Validate the settings
			ValidateSettings();
		}
		/// <summary>
		/// On validated of the Overlap
		/// </summary>
		/// <param name="a_Obj"></param>
		/// <param name="a_EventArgs"></param>
		private void OnOverlapDistanceValidated( Object a_Obj, EventArgs a_EventArgs )
		{//Validate the settings
			ValidateSettings();
		}
		#endregion // Event Handlers

		#region // IDisposable methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( Boolean a_Disposing )
		{
			if ( a_Disposing == true )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose ( a_Disposing );
		}
		#endregion // IDisposable methods
	}
}
