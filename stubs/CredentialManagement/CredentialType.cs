// Stands in for the CredentialManagement library (a wrapper of the Windows credential store): the kind of a stored credential.
namespace CredentialManagement
{
    public enum CredentialType
    {
        None = 0,
        Generic = 1,
        DomainPassword = 2,
        DomainCertificate = 3,
        DomainVisiblePassword = 4,
    }
}
