using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Evtevel.Plugin.Cryptography
{
	/// <summary>
	/// Symmetric text encryption behind CryptographyService: AES-256 in CBC mode with PKCS7
	/// padding. The key comes from the password through PBKDF2 (SHA-256) with a random salt, and
	/// every call uses a fresh IV, so encrypting the same text twice gives different results.
	/// The result is Base64 of salt + IV + cipher bytes; Decrypt reads that layout back.
	/// </summary>
	public static class Crypto
	{
		private const int SaltSize = 16;
		private const int IvSize = 16;
		private const int KeySize = 32;
		private const int Iterations = 10000;

		/// <summary>
		/// Encrypts the UTF-8 bytes of the text with a key derived from the password. A null text
		/// gives null.
		/// </summary>
		public static string Encrypt(string plainText, string password)
		{
			if (plainText == null)
			{
				return null;
			}
			if (password == null)
			{
				throw new ArgumentNullException("password");
			}

			var salt = RandomNumberGenerator.GetBytes(SaltSize);
			var plainBytes = Encoding.UTF8.GetBytes(plainText);

			using (var aes = CreateAes(password, salt))
			{
				aes.GenerateIV();
				using (var output = new MemoryStream())
				{
					output.Write(salt, 0, salt.Length);
					output.Write(aes.IV, 0, aes.IV.Length);
					using (var encryptor = aes.CreateEncryptor())
					using (var cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write))
					{
						cryptoStream.Write(plainBytes, 0, plainBytes.Length);
						cryptoStream.FlushFinalBlock();
						return Convert.ToBase64String(output.ToArray());
					}
				}
			}
		}

		/// <summary>
		/// Reverses Encrypt. A null text gives null; text that is not Base64 throws
		/// FormatException, and a wrong password or damaged text throws CryptographicException.
		/// </summary>
		public static string Decrypt(string cipherText, string password)
		{
			if (cipherText == null)
			{
				return null;
			}
			if (password == null)
			{
				throw new ArgumentNullException("password");
			}

			var data = Convert.FromBase64String(cipherText.Trim());
			if (data.Length < SaltSize + IvSize)
			{
				throw new CryptographicException("The encrypted text is too short.");
			}

			var salt = new byte[SaltSize];
			var iv = new byte[IvSize];
			Buffer.BlockCopy(data, 0, salt, 0, SaltSize);
			Buffer.BlockCopy(data, SaltSize, iv, 0, IvSize);

			using (var aes = CreateAes(password, salt))
			{
				aes.IV = iv;
				using (var decryptor = aes.CreateDecryptor())
				{
					var plainBytes = decryptor.TransformFinalBlock(data, SaltSize + IvSize, data.Length - SaltSize - IvSize);
					return Encoding.UTF8.GetString(plainBytes);
				}
			}
		}

		private static Aes CreateAes(string password, byte[] salt)
		{
			var aes = Aes.Create();
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			aes.Key = Rfc2898DeriveBytes.Pbkdf2(password, salt, Iterations, HashAlgorithmName.SHA256, KeySize);
			return aes;
		}
	}
}
