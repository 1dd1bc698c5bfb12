/*
 * Hashes a string's UTF-8 bytes with MD5 or SHA-256 and returns the digest as Base64 text, a
 * one-way result that cannot be turned back into the input.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CyreNia.Droid
{
	public class CryptoHelper
	{
		#region METHODS
		public static string EncryptionByMD5Crypto(string key)
		{
			MD5CryptoServiceProvider crypty = new MD5CryptoServiceProvider();
			UTF8Encoding enc = new UTF8Encoding();
			// MD5 yields 16 bytes, so this string is always 24 characters.
			return Convert.ToBase64String(crypty.ComputeHash(enc.GetBytes(key)));
		}

		public static string EncryptionBySHA256Crypto(string input)
		{
			SHA256Managed crypt = new SHA256Managed();
			// SHA-256 yields 32 bytes, encoded as 44 Base64 characters.
			return Convert.ToBase64String(crypt.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input)));
		}
		#endregion
	}
}
