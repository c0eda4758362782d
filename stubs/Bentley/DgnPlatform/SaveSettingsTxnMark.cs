// Stand-in for Bentley.DgnPlatform.SaveSettingsTxnMark of the design application (not available here): the base of
// an undoable mark in the settings transaction.
namespace Bentley.DgnPlatform
{
    public abstract class SaveSettingsTxnMark
    {
        protected SaveSettingsTxnMark()
        {
        }
    }
}
