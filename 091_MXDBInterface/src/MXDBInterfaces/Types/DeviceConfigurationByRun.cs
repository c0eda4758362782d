/*
 * Pairs one run with the string key-value configuration data recorded for it.
 */
using MXDBInterface;
using System.Collections.Generic;

namespace MXDBInterfaces.Types
{
  public class DeviceConfigurationByRun
    {
        public Dictionary<string, string> ConfigData { get; set; }
        public IRun Run { get; set; }
    }
}
