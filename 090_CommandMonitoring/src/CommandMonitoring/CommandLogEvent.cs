/*
 * Declares the handler signature for events that carry CommandLogEventArgs data.
 */
namespace CommandMonitoring
{
    public delegate void CommandLogEventHandler(object sender, CommandLogEventArgs e);
}
