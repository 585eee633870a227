using System;
using StandInApi;
using Xunit;

namespace Quanevio.Tests
{
    /// <summary>
    /// Starts the stand-in API in-process and builds a QuanevioClient pointed at it, as a user
    /// would.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        public const string PublicKey = "test-key";
        public const string PrivateKey = "test-secret";

        public StandInFixture()
        {
            Server = new StandInServer(PublicKey, PrivateKey);
            Server.Start();
            Client = NewClient(PublicKey, PrivateKey);
        }

        public StandInServer Server { get; }

        public QuanevioClient Client { get; }

        /// <summary>
        /// Builds the shared Client and any extra client a test needs with another key pair; every
        /// call makes a new client against the same server.
        /// </summary>
        public QuanevioClient NewClient(string publicKey, string privateKey)
        {
            return new QuanevioClient(new ClientConfiguration
            {
                PublicKey = publicKey,
                PrivateKey = privateKey,
                ServerBaseUrl = Server.BaseUrl
            });
        }

        /// <summary>
        /// Test JSON is written with single quotes so it reads easily inside C# strings. Every
        /// apostrophe becomes a double quote, so values must not contain one.
        /// </summary>
        public void Load(string json)
        {
            Server.Load(json.Replace('\'', '"'));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
