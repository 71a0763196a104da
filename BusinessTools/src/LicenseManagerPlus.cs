/*
 * Binds a license to this machine and checks it. A hardware hash combines a CPU identifier and a
 * disk serial read through WMI. A key is derived from that hash, a type prefix and Salt, and a
 * signature is a SHA-256 over key, hardware hash, date text and Salt. Activate checks a three-line
 * text (key, date, signature) and writes it to LicenseFile. IsActivated, GetDaysRemaining and
 * CurrentLicenseType read the file back and recompute the hashes on every call, so a change of
 * hardware, Salt or string table invalidates a stored license.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Management;

namespace BusinessTools
{
    public static class LicenseManagerPlus
	{
		private const int TrialDays = 7;

		private static string AppFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), EncodedStrings.AppFolderName());

		private static string LocalAppFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), EncodedStrings.AppFolderName());
		private static string LicenseFile => Path.Combine(AppFolder, EncodedStrings.LicenseFileName());
		/// <summary>
		/// Mixed into both key and signature hashes; changing it makes every issued key and stored
		/// license fail.
		/// </summary>
		private static readonly string Salt = GetSecretSalt();
		private static string GetSecretSalt()
		{
			return "SALT_PLACEHOLDER";
		}
		/// <summary>
		/// Returns the property of the first object the query yields, even when that value is null.
		/// Any exception falls through to the UnknownCpuId text.
		/// </summary>
		public static string GetCpuId()
		{
			try
			{
				using (var searcher = new ManagementObjectSearcher(EncodedStrings.CpuQuery()))
					foreach (ManagementObject mo in searcher.Get())
						return mo[EncodedStrings.CpuIdProperty()]?.ToString();
			}
			catch { }

			return EncodedStrings.UnknownCpuId();
		}

		/// <summary>
		/// Skips objects whose property is null and returns the first non-null value, trimmed. No
		/// match or an exception gives the UnknownDiskSerial text.
		/// </summary>
		public static string GetDiskSerial()
		{
			try
			{
				using (var searcher = new ManagementObjectSearcher(EncodedStrings.DiskQuery()))
					foreach (ManagementObject mo in searcher.Get())
						if (mo[EncodedStrings.DiskSerialProperty()] != null)
							return mo[EncodedStrings.DiskSerialProperty()].ToString().Trim();
			}
			catch { }

			return EncodedStrings.UnknownDiskSerial();
		}

		// ==================== Hardware Hash ====================
		public static string GetHardwareHash() => ComputeSHA256(GetCpuId() + EncodedStrings.Separator() + GetDiskSerial());

		// ==================== Directories ====================
		private static void CheckDirectories()
		{
			if (!Directory.Exists(AppFolder))
				Directory.CreateDirectory(AppFolder);

			if (!Directory.Exists(LocalAppFolder))
				Directory.CreateDirectory(LocalAppFolder);

		}

		// ==================== License Validation ====================
		public static bool IsActivated1()
		{
			try
			{
				if (!File.Exists(LicenseFile)) return false;

				var lines = File.ReadAllLines(LicenseFile);
				if (lines.Length != 3) return false;

				string key = lines[0]; // هش اصلی طبق سختافزار و نوع لایسنس
				if (!IsValidLicenseFormat(key)) return false;
				if (!ExtractLicenseType(key, out var type)) return false;
				if (!HasValidSignature(lines)) return false;

				// بررسی تاریخ
				if (!DateTime.TryParse(lines[1], null, System.Globalization.DateTimeStyles.RoundtripKind, out _))
					return false;

				return GetDaysRemaining() > 0 || CurrentLicenseType == LicenseType.Lifetime;
			}
			catch { return false; }
		}
		/// <summary>
		/// Requires a file of exactly three lines whose key equals this hardware's key for its
		/// prefix and whose signature matches this hardware and date. Lifetime then passes; other
		/// types need at least one day left. Any exception yields false.
		/// </summary>
		public static bool IsActivated()
		{
			try
			{
				if (!File.Exists(LicenseFile))
					return false;

				var lines = File.ReadAllLines(LicenseFile);
				// A file written by Activate reads back as exactly three lines, because
				// ReadAllLines adds no entry after the final line break.
				if (lines.Length != 3) return false;

				var key = lines[0];
				if (!IsValidLicenseFormat(key))
					return false;
				if (!ExtractLicenseType(key, out var type))
					return false;
				if (!HasValidSignature(lines))
					return false;

				if (type == LicenseType.Lifetime)
					return true;
				return GetDaysRemaining() > 0;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Reads only the first line's prefix and checks neither key nor signature. A missing file,
		/// empty file or unknown prefix gives Trial, and read errors are not caught.
		/// </summary>
		public static LicenseType CurrentLicenseType
		{
			get
			{
				if (!File.Exists(LicenseFile))
					return LicenseType.Trial;

				var lines = File.ReadAllLines(LicenseFile);
				if (lines.Length == 0)
					return LicenseType.Trial;

				return ExtractLicenseType(lines[0], out var type) ? type : LicenseType.Trial;
			}
		}

		/// <summary>
		/// Returns 0 on any failure and int.MaxValue for Lifetime. Days run from today's UTC date
		/// to the license date, so a date 10 days ahead gives 10. A date in the past gives a
		/// negative count, which Math.Max turns into 0.
		/// </summary>
		public static int GetDaysRemaining()
		{
			if (!File.Exists(LicenseFile)) return 0;

			var lines = File.ReadAllLines(LicenseFile);
			if (lines.Length != 3) return 0;

			if (!ExtractLicenseType(lines[0], out var type))
				return 0;

			if (!HasValidSignature(lines))
				return 0;

			if (type == LicenseType.Lifetime)
				return int.MaxValue;

			if (!DateTime.TryParseExact(lines[1], EncodedStrings.DateFormat(), System.Globalization.CultureInfo.InvariantCulture,
				System.Globalization.DateTimeStyles.None, out DateTime licenseDate))
				return 0;

			int days = (int)Math.Ceiling((licenseDate.Date - DateTime.UtcNow.Date).TotalDays);
			return Math.Max(0, days);
		}

		/// <summary>
		/// This method checks the key only through the signature. IsActivated later compares the
		/// key with this hardware's key.
		/// </summary>
		public static bool Activate(string licenseText)
		{
			CheckDirectories();

			// Dropping empty entries accepts CRLF, LF and blank lines, but a line of spaces still
			// counts as one of the three.
			var lines = licenseText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			if (lines.Length != 3)
				return false;

			var key = lines[0].Trim();
			var dateText = lines[1].Trim();
			var signature = lines[2].Trim();

			if (!DateTime.TryParseExact(dateText, EncodedStrings.DateFormat(), System.Globalization.CultureInfo.InvariantCulture,
				System.Globalization.DateTimeStyles.None, out var expDate))
				return false;

			// Uses local DateTime.Today, so a date equal to today passes here.
			if (DateTime.Today > expDate.Date)
				return false;

			var hwHash = GetHardwareHash();

			// محاسبه هش طبق الگوریتم جدید
			var computedSignature = GenerateLicenseHash(key, hwHash, dateText);

			// Ordinal comparison, so the signature must use the uppercase hex GenerateLicenseHash
			// produces.
			if (signature != computedSignature)
				return false;

			// Overwrites any earlier license and stores the trimmed text, which is the text the
			// signature covers.
			File.WriteAllLines(LicenseFile, new[]
			{
				key,
				dateText,
				signature
			});

			return true;
		}
		

		/// <summary>
		/// Uses the current hardware hash, so a file copied to another machine fails here.
		/// </summary>
		private static bool HasValidSignature(string[] lines)
		{
			if (lines == null || lines.Length != 3) return false;
			var expected = GenerateLicenseHash(lines[0], GetHardwareHash(), lines[1]);
			return string.Equals(lines[2], expected, StringComparison.Ordinal);
		}

		/// <summary>
		/// Hashes the date as text, so any change to the date line breaks the signature, even one
		/// that parses to the same day.
		/// </summary>
		private static string GenerateLicenseHash(string key, string hwHash, string dateText)
		{
			// ساخت رشته ترکیبی از همه مقادیر مهم
			string combined = key + EncodedStrings.Separator() + hwHash + EncodedStrings.Separator() + dateText + EncodedStrings.Separator() + Salt;

			using (var sha256 = SHA256.Create())
			{
				var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(combined));
				string fullHash = BitConverter.ToString(hash).Replace(EncodedStrings.Dash(), EncodedStrings.EmptyText());
				return fullHash;
			}
		}

		/// <summary>
		/// The key must equal, ignoring case, the key GenerateKeyFromHardware builds for this
		/// hardware and the type its prefix names.
		/// </summary>
		private static bool IsValidLicenseFormat(string key)
		{
			if (string.IsNullOrWhiteSpace(key)) return false;

			var parts = key.Split(new char[] { '-' }, StringSplitOptions.None);
			if (parts.Length != 9) return false;

			LicenseType type;
			string prefix = parts[0];

			if (prefix == EncodedStrings.TrialPrefix()) type = LicenseType.Trial;
			else if (prefix == EncodedStrings.OneMonthPrefix()) type = LicenseType.OneMonth;
			else if (prefix == EncodedStrings.ThreeMonthsPrefix()) type = LicenseType.ThreeMonths;
			else if (prefix == EncodedStrings.SixMonthsPrefix()) type = LicenseType.SixMonths;
			else if (prefix == EncodedStrings.OneYearPrefix()) type = LicenseType.OneYear;
			else if (prefix == EncodedStrings.LifetimePrefix()) type = LicenseType.Lifetime;
			else return false;

			string expectedKey = GenerateKeyFromHardware(GetHardwareHash(), type);
			return string.Equals(key, expectedKey, StringComparison.OrdinalIgnoreCase);
		}

		// ==================== Key Generation ====================

		public static string GenerateKeyFromHardware(string hardwareHash, LicenseType type)
		{
			// An enum value outside the six members, such as a cast 6, throws.
			string prefix;
			switch (type)
			{
				case LicenseType.Trial: prefix = EncodedStrings.TrialPrefix(); break;
				case LicenseType.OneMonth: prefix = EncodedStrings.OneMonthPrefix(); break;
				case LicenseType.ThreeMonths: prefix = EncodedStrings.ThreeMonthsPrefix(); break;
				case LicenseType.SixMonths: prefix = EncodedStrings.SixMonthsPrefix(); break;
				case LicenseType.OneYear: prefix = EncodedStrings.OneYearPrefix(); break;
				case LicenseType.Lifetime: prefix = EncodedStrings.LifetimePrefix(); break;
				default: throw new ArgumentOutOfRangeException(EncodedStrings.TypeParamName());
			}

			// Including the prefix gives the same machine a different key for each type.
			string combined = hardwareHash + EncodedStrings.Separator() + prefix + EncodedStrings.Separator() + Salt;
			var hashClean = ComputeSHA256(combined);

			// Takes eight 4-character slices from the start of the hash; slice i begins at i * 4,
			// so slice 7 covers characters 28 to 31.
			string part = string.Join(EncodedStrings.Dash(), Enumerable.Range(0, 8)
									  .Select(i => hashClean.Substring(i * 4, 4)));

			return prefix + EncodedStrings.Dash() + part;
		}

		private static string ComputeSHA256(string input)
		{
			using (var sha256 = SHA256.Create())
				return BitConverter.ToString(sha256.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace(EncodedStrings.Dash(), EncodedStrings.EmptyText());
		}

		private static string Format16(string input)
		{
			return string.Join(EncodedStrings.Dash(), Enumerable.Range(0, input.Length / 4)
											 .Select(i => input.Substring(i * 4, 4)));
		}

		// ==================== License Type Validation ====================

		private static bool IsExpired(LicenseType type, DateTime baseDate)
		{
			switch (type)
			{
				case LicenseType.Trial: return DateTime.UtcNow > baseDate.AddDays(TrialDays);
				case LicenseType.OneMonth: return DateTime.UtcNow > baseDate.AddMonths(1);
				case LicenseType.ThreeMonths: return DateTime.UtcNow > baseDate.AddMonths(3);
				case LicenseType.SixMonths: return DateTime.UtcNow > baseDate.AddMonths(6);
				case LicenseType.OneYear: return DateTime.UtcNow > baseDate.AddYears(1);
				case LicenseType.Lifetime: return false;
				default: return true;
			}
		}

		/// <summary>
		/// Type is Trial whenever this returns false, so callers must check the result.
		/// </summary>
		private static bool ExtractLicenseType(string key, out LicenseType type)
		{
			type = LicenseType.Trial;

			if (string.IsNullOrWhiteSpace(key))
				return false;

			// جدا کردن بخش‌ها با خط تیره
			var parts = key.Split(new char[] { '-' }, StringSplitOptions.None);

			// همیشه لازم است ساختار Prefix-Hash (۹ بخش) را داشته باشد
			if (parts.Length != 9)
				return false;

			string prefix = parts[0];

			if (prefix == EncodedStrings.TrialPrefix())
			{
				type = LicenseType.Trial;
				return true;
			}
			if (prefix == EncodedStrings.OneMonthPrefix())
			{
				type = LicenseType.OneMonth;
				return true;
			}
			if (prefix == EncodedStrings.ThreeMonthsPrefix())
			{
				type = LicenseType.ThreeMonths;
				return true;
			}
			if (prefix == EncodedStrings.SixMonthsPrefix())
			{
				type = LicenseType.SixMonths;
				return true;
			}
			if (prefix == EncodedStrings.OneYearPrefix())
			{
				type = LicenseType.OneYear;
				return true;
			}
			if (prefix == EncodedStrings.LifetimePrefix())
			{
				type = LicenseType.Lifetime;
				return true;
			}
			return false;
		}


		public enum LicenseType
		{
			Trial = 0,
			OneMonth = 1,
			ThreeMonths = 2,
			SixMonths = 3,
			OneYear = 4,
			Lifetime = 5
		}


	}
}
