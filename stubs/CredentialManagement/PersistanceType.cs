// Stands in for the CredentialManagement library (a wrapper of the Windows credential store): how long a saved credential lives.
namespace CredentialManagement
{
    public enum PersistanceType
    {
        Session = 1,
        LocalComputer = 2,
        Enterprise = 3,
    }
}
