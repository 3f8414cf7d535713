/*
 * Cryptography that leaves data as it is: encryption and decryption return the text unchanged and
 * ignore the password.
 */
using System.Text;

namespace Evtevel.Plugin.Cryptography
{
    public class MockCryptoService : ICryptographyService
    {
        public MockCryptoService()
        {
        }


        public string EncryptRijndaelManaged(string encryptedText, string encryptionPassword)
        {
            return encryptedText;
        }

        public string DecryptRijndaelManaged(string encryptedText, string encryptionPassword)
        {
            return encryptedText;
        }

        /// <summary>
        /// Returns the text's UTF-8 bytes, not an MD5 digest, so the length follows the input: "ab"
        /// gives two bytes, 0x61 0x62.
        /// </summary>
        public byte[] HashMD5(string text)
        {
            var input = Encoding.UTF8.GetBytes(text);
            return input;
        }
    }
}
