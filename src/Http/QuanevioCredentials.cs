/*
 * Credential contract that exposes a public key and a private key as strings.
 */
namespace Quanevio.Http
{
    public interface QuanevioCredentials
    {
        string PublicKey { get; }
        string PrivateKey { get; }
    }
}
