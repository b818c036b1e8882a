using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Alririo.Empowering.Framework.PasswordSetting
{
	/// <summary>
	/// The framework password, kept as a salted SHA-256 hash with its hint under HKCU
	/// ...2.5\Framework.
	/// </summary>
	public class PasswordManager
	{
		public enum PwdReturnResult
		{
			RESULT_OK,
			RESULT_NOT_MATCH,
			RESULT_LENGTH_INVALID,
			RESULT_CHARACTER_INVALID
		}

		public const int MinLength = 4;
		public const int MaxLength = 12;

		private const string ETFREG = @"Software\Alririo\Empowering Technology 2.5\Framework";

		public bool PasswordExists()
		{
			return ReadValue("Password") != string.Empty;
		}

		public string Hint
		{
			get { return ReadValue("PasswordHint"); }
		}

		/// <summary>
		/// The new password must equal its confirmation, hold 4 to 12 characters and only
		/// letters and digits; it then replaces any stored one.
		/// </summary>
		public PwdReturnResult CreateNewPassword(string newPassword, string confirmPassword, string hint)
		{
			if (newPassword != confirmPassword)
			{
				return PwdReturnResult.RESULT_NOT_MATCH;
			}
			if (newPassword.Length < MinLength || newPassword.Length > MaxLength)
			{
				return PwdReturnResult.RESULT_LENGTH_INVALID;
			}
			foreach (char c in newPassword)
			{
				if (c > 127 || !char.IsLetterOrDigit(c))
				{
					return PwdReturnResult.RESULT_CHARACTER_INVALID;
				}
			}
			RegistryKey rk = Registry.CurrentUser.CreateSubKey(ETFREG);
			rk.SetValue("Password", Hash(newPassword));
			rk.SetValue("PasswordHint", hint == null ? string.Empty : hint);
			rk.Close();
			return PwdReturnResult.RESULT_OK;
		}

		public bool CheckPassword(string password)
		{
			string stored = ReadValue("Password");
			return stored != string.Empty && stored == Hash(password);
		}

		private static string Hash(string password)
		{
			SHA256 sha = SHA256.Create();
			byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("AlririoETF2" + password));
			return Convert.ToBase64String(hash);
		}

		private static string ReadValue(string name)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(ETFREG, false);
			if (rk == null)
			{
				return string.Empty;
			}
			object value = rk.GetValue(name, null);
			rk.Close();
			return value == null ? string.Empty : value.ToString();
		}
	}
}
