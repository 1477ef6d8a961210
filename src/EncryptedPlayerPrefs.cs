/*
 * Stores ints, strings and floats in PreviewLabs.PlayerPrefs as encrypted Base64 text. Each value
 * is turned into a string and encrypted with AES-256 in CBC mode under a key that PBKDF2 derives
 * from a fixed password plus the device's unique identifier, then stored under the plain key.
 * Reads reverse this, returning null, and so the caller's default, when nothing is stored. Because
 * the device id is part of the password, text written on one device cannot be decrypted with
 * another device's id.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

public class EncryptedPlayerPrefs : IStoreDataService {

	private string PasswordHash;
	/// <summary>
	/// The salt and IV are fixed, so the same value under the same device key always encrypts to
	/// the same text. The IV string must give 16 ASCII bytes to match Rijndael's default 128-bit
	/// block.
	/// </summary>
	private readonly string SaltKey = "SALT_PLACEHOLDER";
	private readonly string VIKey = "IV_PLACEHOLDER16";

	public EncryptedPlayerPrefs()
	{
		string deviceId = SystemInfo.deviceUniqueIdentifier;
		PasswordHash = "PASSWORD_PLACEHOLDER" + deviceId;
	}

	public int GetInt(string key)
	{
		string value =  GetValue(key);
		if(value == null) {
			return 0;
		}

		// int.Parse throws FormatException if the decrypted text is not a whole number.
		return int.Parse(value);
	}

	public int GetInt(string key, int defaultValue)
	{
		string value = GetValue(key);
		return value == null ? defaultValue : int.Parse(value);
	}

	public void SetInt(string key, int valueToAdd)
	{
		SetValue(key, valueToAdd.ToString());
	}

	public string GetString(string key)
	{
		return GetValue(key);
	}

	public string GetString(string key, string defaultValue)
	{
		return GetValue(key) ?? defaultValue;
	}

	public void SetString(string key, string valueToAdd)
	{
		SetValue(key, valueToAdd);
	}

	public float GetFloat(string key)
	{
		return GetFloat(key, 0f);
	}

	public float GetFloat(string key, float defaultValue)
	{
		string value = GetValue(key);
		// Invariant culture on both write and read keeps 1.5 stored as "1.5", even on locales that
		// use a decimal comma.
		return value == null ? defaultValue : float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
	}

	public void SetFloat(string key, float valueToAdd)
	{
		SetValue(key, valueToAdd.ToString(System.Globalization.CultureInfo.InvariantCulture));
	}

	public void Save()
	{
		PreviewLabs.PlayerPrefs.Flush();
	}

	private void SetValue(string key, string valueToAdd)
	{
		string securedValueToAdd = Encrypt(valueToAdd);
		PreviewLabs.PlayerPrefs.SetString(key, securedValueToAdd);
		Debug.Log("set key " + key + " value " + securedValueToAdd);
	}

	private string GetValue(string key)
	{
		string valueToGet = PreviewLabs.PlayerPrefs.GetString(key);
		// An empty stored string is treated like a missing key.
		if ( valueToGet.Length > 0 )
		{
			Debug.Log("get key " + key + " valueToGet " + valueToGet);
			return Decrypt(valueToGet);
		}
	
		return null;
	}
	
	private string Encrypt(string plainText) 
	{
		byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

		// 256/8 asks PBKDF2 for 32 bytes, giving an AES-256 key. The key is derived again on every
		// call.
		byte[] keyBytes = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey)).GetBytes(256/8);
		// Zero padding fills the last 16-byte block with zero bytes, so "42" becomes one 16-byte
		// block and 24 Base64 characters.
		var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
		var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));

		byte[] cipherTextBytes;
		using (var memoryStream = new MemoryStream())
		{
			using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
			{
				cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
				cryptoStream.FlushFinalBlock();
				cipherTextBytes = memoryStream.ToArray();
				cryptoStream.Close();
			}
			memoryStream.Close();
		}
		return Convert.ToBase64String(cipherTextBytes);
	}
	
	private string Decrypt(string encryptedText) 
	{
		byte[] cipherTextBytes = Convert.FromBase64String(encryptedText);
		byte[] keyBytes = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey)).GetBytes(256 / 8);
		// No padding is removed here. The zero bytes added by Encrypt are stripped by the TrimEnd
		// below, so a string that really ends in NUL characters loses them.
		var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.None };
		var decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));
		var memoryStream = new MemoryStream(cipherTextBytes);
		var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
		byte[] plainTextBytes = new byte[cipherTextBytes.Length];

		int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

		memoryStream.Close();
		cryptoStream.Close();

		return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());
	}
}
