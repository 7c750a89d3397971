// Stand-in for the Windows Runtime: a certificate and a password credential, as native objects
// with no slots of their own; they cross to the filter by their IUnknown.
using Windows.Foundation;

namespace Windows.Security.Cryptography.Certificates
{
    public enum ChainValidationResult
    {
        Untrusted = 1,
        Expired = 3,
    }

    public sealed class Certificate(string subject) : StandInRuntimeClass
    {
        public string Subject { get; } = subject;
    }
}

namespace Windows.Security.Credentials
{
    public sealed class PasswordCredential(string resource, string userName, string password) : StandInRuntimeClass { }
}
