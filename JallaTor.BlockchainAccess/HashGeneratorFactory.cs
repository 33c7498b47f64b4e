using System.Security.Cryptography;

namespace JallaTor.BlockchainAccess
{
    /// <summary>
    /// Seals are SHA-256 hashes (seal generator version 1, the latest).
    /// </summary>
    public class HashGeneratorFactory : IHashGeneratorFactory
    {
        /// <summary>
        /// Each call returns a new SHA-256 instance, which the caller owns and disposes.
        /// </summary>
        public HashAlgorithm Create()
        {
            return SHA256.Create();
        }
    }
}
