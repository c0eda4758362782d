#region Using directives

using System.Windows.Forms;
using System.Threading;

#endregion

namespace Bentley.Markup
{
/// <summary>
/// UI for harvest cancel / progress
/// </summary>
public sealed class HarvestProgressAndCancel
{

    #region Private member variables / methods / events
    /// <summary>
    /// All state is static, so only one harvest dialog exists at a time; BeginHarvestProgress
    /// replaces the thread and event.
    /// </summary>
    private static bool s_isHarvestInProgress;
    private static double s_percentComplete;
    private static Thread s_formThread;
    private static ManualResetEvent s_formThreadExitEvent;
    private static IHarvestProgressAndCancelFormContract s_formContract;
 
    private static void FormThread()
    {
        try
            {
            System.Threading.Thread.Sleep(1000); // wait 1 second before showing the dialog so that short harvests won't cause the dialog to only flash
            // The flag is checked after the delay, so a harvest ended during the wait never
            // creates the form.
            if (s_isHarvestInProgress) // check if harvest finished or was aborted 
                {
                Form form = new HarvestProgressAndCancelForm();
                // The form must implement IHarvestProgressAndCancelFormContract, or the next line
                // throws and the exception is swallowed.
                s_formContract = form as IHarvestProgressAndCancelFormContract;
                s_formContract.OnHarvestCancelled+=new HarvestCancelledDelegate(HarvestCancelledHandler);
                s_formContract.SetPercentComplete (s_percentComplete); // in case caller called BeginHarvestProgress and SetPercentComplete very quickly 
                // The form runs its own message loop on this thread, so calls through
                // s_formContract come from other threads.
                System.Windows.Forms.Application.Run(form);
                }
            }
        catch {/* swallow */} // Thread.Sleep will throw when EndHarvestProgress is called to explicitly abort the thread -- this is the normal process for closing the dialog
           
        s_formContract=null;
        // EndHarvestProgress waits on this event to know the thread has finished.
        s_formThreadExitEvent.Set();
    }

    private static void HarvestCancelledHandler()
    {
        // Runs on the thread that raises the form's cancel event, not the caller's thread.
        if (OnHarvestCancelled != null)
            OnHarvestCancelled();
    }

    #endregion
    
    #region Public methods / fields
    /// <summary>
    /// Called when the user cancels the harvest.
    /// </summary>
    public static HarvestCancelledDelegate OnHarvestCancelled;
    
    /// <summary>
    /// Start the thread that shows the progress dialog.
    /// </summary>
    public static void BeginHarvestProgress()
    { 
        s_percentComplete = 0;
        s_isHarvestInProgress=true;
        s_formThreadExitEvent = new ManualResetEvent(false);
        s_formThread = new Thread(new ThreadStart(FormThread));
        // The caller's cultures are copied so the dialog's localized text matches the caller's.
        s_formThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        s_formThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        s_formThread.Start();
    }

    /// <summary>
    /// Close the progress dialog and clean up s_formThread and s_formThreadExitEvent
    /// </summary>
    public static void EndHarvestProgress()
    {
        // Cleared first so a thread still in its one-second delay never shows the form.
        s_isHarvestInProgress=false; 
        if (s_formContract!=null)
            s_formContract.CloseForm();
        
        // Requires a prior BeginHarvestProgress, because the event is null otherwise. Waits up to
        // 2 seconds for a normal exit before aborting.
        if (!s_formThreadExitEvent.WaitOne(2000, true) && s_formThread !=null)
            {
            try 
                {
                s_formThread.Abort();
                System.Threading.Thread.Sleep(500); // wait for abort to be handled, otherwise s_formThreadExitEvent will not get set
                }  // just in case aborting the thread failed
            catch {/* swallow */}
            }
        
        s_formThread = null;
        s_formThreadExitEvent = null;
    }

    /// <summary>
    /// refresh percent complete indicator
    /// </summary>
    /// <param name="percentComplete">
    /// current percent complete
    /// </param>
    public static void SetPercentComplete(double percentComplete)
    { 
        s_percentComplete = percentComplete;
        // Before the form exists, the value is only stored and is applied when the form is
        // created.
        if (s_formContract!=null)
            s_formContract.SetPercentComplete(s_percentComplete);
    }
    #endregion
}
}
