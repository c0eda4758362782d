namespace Brimeto.Sdk.UI.Commands.CommandLine
{
  public partial class MatchProperties
  {
    private sealed partial class MatchRequest
    {
      /// <summary>
      /// Gives the targets the source's ticked properties (all targets, or those of the source's type), keeps the serials of
      /// the ones changed and saves the settings for the next run.
      /// </summary>
      internal void ApplyMatch()
      {
        bool matchAll = this.session.matchAllTypeKeyword.CurrentKeyword != null;
        this.session.propertiesSetting.MatchAllType = matchAll;
        SaveSettings(this.session.setting, this.session.propertiesSetting, this.session.showDialogKeyword.CurrentKeyword != null);
        foreach (uint serial in DoMatch(this.session.project, this.session.sourceEntity, this.entitiesToMatch, matchAll,
                   this.session.propertiesSetting, this.session.platform.WriteToConsole))
          this.session.AddMatchedSerial(serial);
      }
    }
  }
}
