/*
 * Contract for password-based string encryption and decryption, and for turning text into an MD5
 * byte hash.
 */
namespace Evtevel.Plugin.Cryptography
{
    public interface ICryptographyService
    {
        string EncryptRijndaelManaged(string encryptedText, string encryptionPassword);
        string DecryptRijndaelManaged(string encryptedText, string encryptionPassword);
        byte[] HashMD5(string text);
    }
}
