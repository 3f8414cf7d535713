using System.Security.Cryptography;
using System.Text;
using Evtevel.Plugin.Cryptography;

namespace Evtevel.Plugin.Cryptography
{
	/// <summary>
	/// Provides cryptography handling for the mobile app
	/// </summary>
	public class CryptographyService : ICryptographyService
	{
		public CryptographyService()
		{
		}

		/// <summary>
		/// Encrypts the rijndael managed.
		/// </summary>
		/// <returns>The rijndael managed.</returns>
		/// <param name="encryptedText">Encrypted text.</param>
		/// <param name="encryptionPassword">Encryption password.</param>
		public string EncryptRijndaelManaged (string encryptedText, string encryptionPassword)
		{
			// Both directions go through Crypto with the same password, so a value only decrypts
			// with the password it was encrypted with.
			return Crypto.Encrypt(encryptedText,encryptionPassword);

		}

		/// <summary>
		/// Decrypts the rijndael managed.
		/// </summary>
		/// <returns>The rijndael managed.</returns>
		/// <param name="encryptedText">The text already encrypted.</param>
		/// <param name="encryptionPassword">Encryption password.</param>
		public string DecryptRijndaelManaged (string encryptedText, string encryptionPassword)
		{
			return Crypto.Decrypt(encryptedText,encryptionPassword);
		}

		/// <summary>
		/// Hashes the MD5.
		/// </summary>
		/// <returns>The MD5.</returns>
		/// <param name="text">Text.</param>
		public byte[] HashMD5 (string text)
		{
			// MD5 returns 16 bytes for any input, and the text is encoded as UTF-8 first, so the
			// same string always gives the same hash.
			var md5=MD5.Create();
			var data= Encoding.UTF8.GetBytes(text);
			var hash=md5.ComputeHash(data);
			return hash;
		}
	}
}
