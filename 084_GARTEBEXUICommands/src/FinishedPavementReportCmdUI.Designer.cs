using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
	public partial class FinishedPavementReportCmdUI : HighlightingCommandUI
	{
		private void SaveSettings()
		{
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(project);
			constructionCommandsSettings.SetInt32(d.daw("2F7F01005F6557695E6B046D5B700978556A0D79B7DEA851D0A833FF0FA251DEA268CC71CD56C41DC2DD4BC3481F37DC5432F5081F4D5D79", 62534), comboBoxToleranceSetting.SelectedIndex);
			constructionCommandsSettings.SetString(d.daw("6FC90100A73061005113853C593E3FD483455A515A135745CE04794A000F5A52", 58553), textBoxRouteName.Text);
			constructionCommandsSettings.SetUInt32(d.daw("14DA0100BBE511E957026EECD2E9EF94F70AF9E31C150EEF51B0EC1C25E33DD1", 60618), comboInitialSurface.SelectedSerialNumber());
			constructionCommandsSettings.SetUInt32(d.daw("D5360100F116A902C71AA901CBD5E80C5F0F2C0C87160847810C6024C53B256849244EF3F45FEC7F9C5F", 62721), comboUnderInitialSurface.SelectedSerialNumber());
			constructionCommandsSettings.SetUInt32(d.daw("CCE9010090128ED336802D96283A4A18467BC0A4BA9ABB12A3B4E68EBCC742F1", 59170), comboBoxInspectionSurface.SelectedSerialNumber());
			constructionCommandsSettings.SetUInt32(d.daw("E7CC01000AE60F05409FA2E7504D53899195F2760EF6714FC8DFC4CC890ED54D", 58097), comboBoxUnderInspectionSurface.SelectedSerialNumber());
			constructionCommandsSettings.SetBoolean(d.daw("0C70010062DF81BC77E8250A1AE68863EB243EAFD669B381F43BBF8EEF86856C", 60817), checkBoxUseUnderInspectionData.Checked);
			constructionCommandsSettings.SetBoolean(d.daw("D58D01008417A57072FE7B9E67A57A0EC2189236E70B3E0E9595970CAB929BC5", 62474), ultraExplorerBar.Groups[d.daw("D8FE0100423574DF42F033FC10DC525BA22D6D8EC21A76368F33EC977E99BCDACDA45BB6AB5B8720", 60245)].Expanded);
			constructionCommandsSettings.SetDouble(d.daw("E312010073881A9C763BBF4F742399C3F0BE657355E1480948F7D749652F2910", 61285), numericEditGridSize.Value);
			constructionCommandsSettings.SetBoolean(d.daw("DE9E010031F17C4FF91E1C1DEB6BA01DC174552F992B52629FCD016B447B79F1", 59381), optionsRadioButton2.Checked);
			constructionCommandsSettings.SetInt32(d.daw("255E0100BC1094A65933B275B13D7C7182D8F711C323A8B436DCB31E8D0F75B0", 59019), comboBoxInspectionValue.SelectedIndex);
			constructionCommandsSettings.SetDouble(d.daw("9BF801004C8D30DE8065C1DE0AC168F078ADCE930B2DF95346DFCB6860A4DC85", 62115), numericEditOffsetHeight.Value);
			constructionCommandsSettings.SetBoolean(d.daw("03DF0100BDFF953F6659E4B132E61F52EC2AB8748A055E686DC5CA0B7FC7D410", 60219), checkBoxTransverseGrid.Checked);
			constructionCommandsSettings.SetDouble(d.daw("E71901004E92B45900CFD1DAE89A46620CC973D53399F664AD8C89D6971FD845", 57579), numericEditPartitionSize.Value);
			constructionCommandsSettings.SetBoolean(d.daw("57EC0100B2BBF1DDCC3DD9CA9B1A09A800F8FFE6B3ADC03B3EAFA5A81DBDA8D4", 60998), checkBoxUseCenterAlignment.Checked);
			constructionCommandsSettings.SetUInt32(d.daw("57240100E4EF8C85670461B81D9E34BDBB0CA42663BC10D0E393B8B87DB017D4", 62742), stationSelectEntity.SerialNumber);
			constructionCommandsSettings.SetDouble(d.daw("57EE010066B27FE3596D4CF9EB29D5520879BD0DE5C547E79CA538CE09CD4072", 61338), stationEditStartStation.Distance);
			constructionCommandsSettings.SetDouble(d.daw("ED84010085148D3509924357B30B45F8F28D34960C35B28A6ECF82AC6EC7906D", 59888), stationEditEndStation.Distance);
			constructionCommandsSettings.SetBoolean(d.daw("7AC8010032AAA0B028378F199056AF7F73E258E62773FD27557D53BFD230C9C9", 60026), checkBoxUseBoundary.Checked);
			constructionCommandsSettings.SetBoolean(d.daw("D396010002B0ACD420796833FBA4C8EC91693C4BB28A7563975D1B37677CE4AF", 62830), checkBoxSpecifyRemoveArea.Checked);
			constructionCommandsSettings.SetBoolean(d.daw("88F00100FA52F80C46D48882FA9EC4A6415101E547E30102BD6171DB22879879", 61890), checkBoxReview.Checked);
			constructionCommandsSettings.SetBoolean(d.daw("7779010060DAF374ADE31C8B9DFDAB133D63ACC82BCF38DAECA49E6DBEC91AFC", 60511), checkBoxDoNotShowGrid.Checked);
		}

		private void SaveToleranceSettings()
		{
			ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			FinishedPavementReportSettings.SerializeSettings(toleranceSettings);
			constructionCommandsSettings.SetBoolean(d.daw("8FED01001CBCDE30C2D970B96602C69E2604F28DBF70B58AF06D3E646614E3ED", 61398), global::a.daw(1) != 0);
		}
	}
}
