// Stands in for the CredentialManagement library (a wrapper of the Windows credential store): the answer of its credential prompt.
namespace CredentialManagement
{
    public enum DialogResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
    }
}
