/*
 * Holds a file path or web address, a busy message and a busy flag as observable properties, and
 * each setter raises a change notification only when the new value differs from the stored one.
 */
using System.Runtime.CompilerServices;
using ReactiveUI;

namespace Brimeto.Sdk.UI
{
  public class ShowFileOrUrlCmdViewModel : ReactiveObject
  {
    private string m_fileOrWebUrl;
    private string m_busyText = string.Empty;
    private bool m_isBusy;

    public ShowFileOrUrlCmdViewModel(string fileOrWebUrl = null, string busyText = null)
    {
      // The arguments go through the setters, so a null busyText replaces the empty-string default
      // with null.
      BusyText = busyText;
      FileOrWebUrl = fileOrWebUrl;
    }


    public string FileOrWebUrl
    {
      get => m_fileOrWebUrl;
      set => this.RaiseAndSetIfChanged(ref m_fileOrWebUrl, value);
    }

    public string BusyText
    {
      get => m_busyText;
      set => this.RaiseAndSetIfChanged(ref m_busyText, value);
    }

    public  bool IsBusy
    {
      get => m_isBusy;
      set => this.RaiseAndSetIfChanged(ref m_isBusy, value);
    }
  }
}
