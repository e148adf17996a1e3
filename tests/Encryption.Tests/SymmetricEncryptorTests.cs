/*
 * Checks that SymmetricEncryptor takes a base64 key of 128, 192 or 256 bits, encrypts a string to
 * different text and decrypts it back. It also checks that the encryptor refuses a 64-bit key and
 * a ciphertext that is too short.
 */
using System;
using Pritelio.Encryption;
using Xunit;

namespace Encryption.Tests
{
    public class SymmetricEncryptorTests
    {
        /// <summary>
        /// Builds a base64 key of bits / 8 bytes; for example, 128 gives 16 bytes.
        /// </summary>
        private static string Key(int bits) => Convert.ToBase64String(new byte[bits / 8]);

        [Fact]
        public void EncryptsAndDecryptsWithEachKeyLength()
        {
            foreach (var bits in new[] { 128, 192, 256 })
            {
                var encryptor = new SymmetricEncryptor(Key(bits));
                var cipher = encryptor.Encrypt("caffeine, C8H10N4O2");
                Assert.NotEqual("caffeine, C8H10N4O2", cipher);
                Assert.Equal("caffeine, C8H10N4O2", encryptor.Decrypt(cipher));
            }
        }

        [Fact]
        public void RejectsAKeyOfAnotherLengthAndAShortCiphertext()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new SymmetricEncryptor(Key(64)));
            var encryptor = new SymmetricEncryptor(Key(128));
            // A 31-byte ciphertext is rejected with ArgumentOutOfRangeException instead of being
            // decrypted.
            Assert.Throws<ArgumentOutOfRangeException>(() => encryptor.Decrypt(Convert.ToBase64String(new byte[31])));
        }
    }
}
