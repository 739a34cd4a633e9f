using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES-256 (CBC, PKCS7) with the 32-byte key given; the first 16 bytes of the key are the IV.
/// Text in, base64 out, and back.
/// </summary>
public static class CryptoAES256
{
	public static string AES_encrypt(string plain, string key)
	{
		using (Aes aes = _Create(key))
		{
			byte[] data = Encoding.UTF8.GetBytes(plain);
			return Convert.ToBase64String(aes.EncryptCbc(data, aes.IV));
		}
	}

	public static string AES_decrypt(string cipher, string key)
	{
		using (Aes aes = _Create(key))
		{
			byte[] data = Convert.FromBase64String(cipher);
			return Encoding.UTF8.GetString(aes.DecryptCbc(data, aes.IV));
		}
	}

	private static Aes _Create(string key)
	{
		Aes aes = Aes.Create();
		byte[] keyBytes = Encoding.UTF8.GetBytes(key);
		aes.Key = keyBytes;
		aes.IV = keyBytes.AsSpan(0, 16).ToArray();
		return aes;
	}
}
