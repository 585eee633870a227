/*
 * Holds the public and private keys given to the constructor; the setters are internal, so outside
 * code can only read them. DefaultHttpClient sends them as Basic auth when it fetches a token.
 */
namespace Quanevio.Http
{
    public class DefaultQuanevioCredentials : QuanevioCredentials
    {
        private string publicKey;
        private string privateKey;

        public DefaultQuanevioCredentials(string publicKey, string privateKey)
        {
            PublicKey = publicKey;
            PrivateKey = privateKey;
        }

        public string PublicKey
        {
            get { return publicKey; }
            internal set { publicKey = value; }
        }

        public string PrivateKey
        {
            get { return privateKey; }
            internal set { privateKey = value; }
        }
    }
}
