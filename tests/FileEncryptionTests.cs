/*
 * Tests for EncryptFile. One test checks that encrypting and then decrypting with the same key
 * gives back the plaintext bytes and leaves the source file unchanged. The other checks that
 * decrypting with a different key throws a CryptographicException and still leaves both files
 * closed.
 */
using System.IO;
using System.Security.Cryptography;
using FileEncryption;
using Xunit;

namespace Tests
{
    public class FileEncryptionTests
    {
        private const string Key = "0123456789abcdef";

        private static string TempFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void RoundTripGivesTheOriginalBytesBack()
        {
            string plain = TempFile("The quick brown fox\n");
            byte[] original = File.ReadAllBytes(plain);
            string encrypted = Path.GetTempFileName();
            string decrypted = Path.GetTempFileName();

            EncryptFile.Encrypt(plain, encrypted, Key);
            Assert.Equal(original, File.ReadAllBytes(plain));
            EncryptFile.Decrypt(encrypted, decrypted, Key);

            // The ciphertext must differ from the plaintext, so an Encrypt that only copies the
            // file fails here.
            Assert.NotEqual(original, File.ReadAllBytes(encrypted));
            Assert.Equal(original, File.ReadAllBytes(decrypted));
        }

        [Fact]
        public void WrongKeyThrowsAndClosesBothFiles()
        {
            string encrypted = Path.GetTempFileName();
            string decrypted = Path.GetTempFileName();
            EncryptFile.Encrypt(TempFile("secret"), encrypted, Key);

            Assert.ThrowsAny<CryptographicException>(() => EncryptFile.Decrypt(encrypted, decrypted, "fedcba9876543210"));

            foreach (string path in new[] { encrypted, decrypted })
            {
                // Opening with FileShare.None fails while any stream still holds the file, so this
                // proves Decrypt closed both files after throwing.
                new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                File.Delete(path);
            }
        }
    }
}
