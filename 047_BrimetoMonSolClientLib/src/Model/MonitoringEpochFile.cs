/*
 * Groups a list of monitoring epochs under one version string.
 */
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.Model
{
 class MonitoringEpochFile {
  public string Version { get; set; }
  // @ref: Epoch
  public List<MonitoringEpoch> Epochs { get; set; }
 }


}
