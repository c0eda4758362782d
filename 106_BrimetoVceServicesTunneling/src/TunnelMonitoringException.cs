/*
 * Wraps an inner exception together with a message for tunnel monitoring errors.
 */
using System;

namespace Brimeto.Vce.Services.Tunneling
{
  public class TunnelMonitoringException : Exception
  {
    public TunnelMonitoringException(string msg, Exception ex) : base(msg, ex)
    { }
  }
}
