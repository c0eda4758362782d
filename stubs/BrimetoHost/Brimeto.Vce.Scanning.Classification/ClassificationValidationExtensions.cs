// Stand-in for the host application's report of a classification input check (a command shows it before classifying):
// plain, it writes what was found to the host's message output when the input could not be used as given.
namespace Brimeto.Vce.Scanning.Classification
{
    public static class ClassificationValidationExtensions
    {
        public static void ShowValidationResult(this Brimeto.Vce.UI.Interfaces.ICommand command, ValidationResultStatus status)
        {
            if (status == ValidationResultStatus.Successful) return;
            System.Console.Error.WriteLine((command?.Caption ?? "Classification") + ": " + status);
        }
    }
}
