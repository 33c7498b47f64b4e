using System.Security.Cryptography;

namespace JallaTor.ManualVerificationTool.ViewModels
{
    public class EncryptionHelper
    {
        private const int NonceSize = 12;
        private const int TagSize = 16;

        /// <summary>
        /// Decrypts AES-GCM data (the nonce, then the ciphertext, then the tag) with a 256-bit key into its UTF-8 JSON text.
        /// </summary>
        public static string DecryptAesGcmToJson(byte[] data, byte[] key)
        {
            // Layout is nonce (12 bytes), then ciphertext, then tag (16 bytes). For example, a
            // 100-byte input yields 72 bytes of plaintext.
            var cipherText = data.AsSpan(NonceSize, data.Length - NonceSize - TagSize);
            var plainText = new byte[cipherText.Length];

            using var aes = new AesGcm(key, TagSize);
            // Throws if the tag does not match the key and data.
            aes.Decrypt(data.AsSpan(0, NonceSize), cipherText, data.AsSpan(data.Length - TagSize), plainText);
            return System.Text.Encoding.UTF8.GetString(plainText);
        }
    }
}
