// Stand-in for the Zentrix activation library (the vendor's native library) and for the servers
// it talks to; neither can be had here. It keeps its state in plain files in its own folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Zentrix
{
	public static class Library
	{
		public const string LicenseDat = "license.dat";
		public const string CacheDat = "cache.dat";
		public const string TimeLockDat = "timelock.dat";

		/// <summary>
		/// The stand-in's folder: $ZENTRIX_DIR when set, else LocalApplicationData/Zentrix.
		/// </summary>
		public static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("ZENTRIX_DIR");
				if ( string.IsNullOrEmpty(dir) )
				{
					dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zentrix");
				}
				return dir;
			}
		}

		static string PathOf(string file)
		{
			return Path.Combine(Folder, file);
		}

		/// <summary>
		/// Deletes the licence record, the cache and the time lock, and says which went.
		/// </summary>
		public static string Reset()
		{
			var removed = new List<string>();
			foreach ( string file in new[] { LicenseDat, CacheDat, TimeLockDat } )
			{
				if ( File.Exists(PathOf(file)) )
				{
					File.Delete(PathOf(file));
					removed.Add(file);
				}
			}
			return removed.Count == 0 ? "Nothing to reset" : "Removed " + string.Join(", ", removed);
		}

		/// <summary>
		/// Copies one of the stand-in's files into the current directory.
		/// </summary>
		public static string Export(string file)
		{
			if ( !File.Exists(PathOf(file)) )
			{
				return "No " + file + " to export";
			}
			string target = Path.Combine(Environment.CurrentDirectory, file);
			File.Copy(PathOf(file), target, true);
			return "Exported " + file + " to " + target;
		}

		/// <summary>
		/// Force Offline: no request goes out.
		/// </summary>
		public static bool Offline;

		/// <summary>
		/// Use DEV Server: requests go to the DEV server rather than the live one.
		/// </summary>
		public static bool DevServer;

		public static string SetOffline(bool offline)
		{
			Offline = offline;
			return offline ? "Force Offline on: no request goes out" : "Force Offline off: requests go out";
		}

		public static string SetDevServer(bool devServer)
		{
			DevServer = devServer;
			return "Requests go to " + ( devServer ? "the DEV server" : "the live server" );
		}

		/// <summary>
		/// The activation server, which refuses every request. Unless No Cache is on, the request
		/// and its answer are appended to cache.dat.
		/// </summary>
		public static string Send(Request request)
		{
			if ( request.Name.Length == 0 )
			{
				return "Input error: " + request.Kind + " needs a name";
			}
			if ( Offline )
			{
				return request.Kind + " of " + request.Name + ": " + request.Name + " is offline, nothing was sent";
			}
			string server = request.VectorLocation.Length > 0 ? request.VectorLocation : DevServer ? "the DEV server" : "the live server";
			string answer = request.Kind + " of " + request.Name + " refused by " + server + " through the " + ( request.HomeUtils ? "HomeUtils" : "Zentrix" ) + " library";
			if ( !request.NoCache )
			{
				Directory.CreateDirectory(Folder);
				string line = string.Join("|", request.Kind, request.Name, request.CDKey, request.Locale, request.VectorLocation, request.ShowAlways);
				File.AppendAllText(PathOf(CacheDat), line.Replace("\r", " ").Replace("\n", " ") + " -> " + answer + Environment.NewLine);
			}
			return answer;
		}

		/// <summary>
		/// Answers from the licence record, which never holds an activation.
		/// </summary>
		public static string IsActivated(string product)
		{
			return InputError("product name", product) ?? product + " is not activated: " + LicenseDat + " records no activation";
		}

		/// <summary>
		/// What license.dat, timelock.dat and cache.dat hold for the product, in one line.
		/// </summary>
		public static string ActivationDetails(string product)
		{
			string error = InputError("product name", product);
			if ( error != null )
			{
				return error;
			}
			var entries = new List<string>();
			foreach ( KeyValuePair<string, string> entry in ReadRecord() )
			{
				if ( entry.Key.StartsWith(product + ".") )
				{
					entries.Add(entry.Key.Substring(product.Length + 1) + "=" + entry.Value);
				}
			}
			string timeLock = File.Exists(PathOf(TimeLockDat)) ? "installed " + File.ReadAllText(PathOf(TimeLockDat)).Trim() : "none";
			int requests = 0;
			if ( File.Exists(PathOf(CacheDat)) )
			{
				foreach ( string line in File.ReadAllLines(PathOf(CacheDat)) )
				{
					if ( line.Split('|')[1] == product )
					{
						requests++;
					}
				}
			}
			return product + ": not activated; " + LicenseDat + ": " + ( entries.Count == 0 ? "no entries" : string.Join(", ", entries) )
				+ "; " + TimeLockDat + ": " + timeLock + "; " + CacheDat + ": " + requests + " requests";
		}

		/// <summary>
		/// The registration server, a plain stand-in that accepts: the CD key is recorded.
		/// </summary>
		public static string Register(string product, string cdKey)
		{
			string error = InputError("product name", product, "CD key", cdKey);
			if ( error != null )
			{
				return error;
			}
			if ( Offline )
			{
				return product + " is offline: the registration was not sent";
			}
			Dictionary<string, string> record = ReadRecord();
			record[product + ".CDKey"] = cdKey;
			WriteRecord(record);
			return product + " registered with CD key " + cdKey;
		}

		public static string RegistrationStatus(string product)
		{
			string key = Entry(product, "CDKey");
			return InputError("product name", product) ?? ( key == null ? product + " is not registered" : product + " is registered with CD key " + key );
		}

		/// <summary>
		/// Moves the registration to the new key when the old key is the one recorded.
		/// </summary>
		public static string UpdateRegistration(string product, string oldKey, string newKey)
		{
			string registered = Entry(product, "CDKey");
			if ( registered == null )
			{
				return InputError("product name", product) ?? product + " is not registered";
			}
			if ( registered != oldKey )
			{
				return "The old CD key does not match the one registered for " + product;
			}
			return Register(product, newKey);
		}

		public static string IncrementUsage(string product)
		{
			string error = InputError("product name", product);
			if ( error != null )
			{
				return error;
			}
			Dictionary<string, string> record = ReadRecord();
			string count;
			int uses = record.TryGetValue(product + ".Usage", out count) ? int.Parse(count) + 1 : 1;
			record[product + ".Usage"] = uses.ToString();
			WriteRecord(record);
			return product + " used " + uses + " times";
		}

		public static string CDKeyContents(string product)
		{
			string key = Entry(product, "CDKey");
			return InputError("product name", product) ?? ( key == null ? "No CD key is registered for " + product : "CD key of " + product + ": " + key );
		}

		public static string SuiteGUIDAndCDKey(string product)
		{
			string guid = Entry(product, "SuiteGUID");
			string key = Entry(product, "CDKey");
			return InputError("product name", product) ?? product + ": suite GUID " + ( guid ?? "missing, no processed certificate holds one" )
				+ "; suite CD key " + ( key ?? "missing, not registered" );
		}

		public const string TestCertificate = "TestCertificate.cert";

		static string CertificateFolder
		{
			get { return Path.Combine(Folder, "certificates"); }
		}

		public static string InstalledCertificate
		{
			get { return Path.Combine(CertificateFolder, TestCertificate); }
		}

		/// <summary>
		/// Copies the test certificate that ships beside the program into the stand-in's folder.
		/// </summary>
		public static string InstallTestCertificate()
		{
			string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TestCertificate);
			if ( !File.Exists(shipped) )
			{
				return shipped + " not found";
			}
			Directory.CreateDirectory(CertificateFolder);
			File.Copy(shipped, InstalledCertificate, true);
			return "Installed " + TestCertificate + " into " + CertificateFolder;
		}

		/// <summary>
		/// The entries of every installed certificate.
		/// </summary>
		static Dictionary<string, string> CertificateEntries(out int certificates)
		{
			var entries = new Dictionary<string, string>();
			string[] files = Directory.Exists(CertificateFolder) ? Directory.GetFiles(CertificateFolder, "*.cert") : new string[0];
			foreach ( string file in files )
			{
				foreach ( KeyValuePair<string, string> entry in ReadEntries(file) )
				{
					entries[entry.Key] = entry.Value;
				}
			}
			certificates = files.Length;
			return entries;
		}

		/// <summary>
		/// Merges the installed certificates into the licence record.
		/// </summary>
		public static string ProcessCertificates()
		{
			int certificates;
			Dictionary<string, string> entries = CertificateEntries(out certificates);
			if ( certificates == 0 )
			{
				return "No certificates installed";
			}
			Dictionary<string, string> record = ReadRecord();
			foreach ( KeyValuePair<string, string> entry in entries )
			{
				record[entry.Key] = entry.Value;
			}
			WriteRecord(record);
			return "Processed " + certificates + " certificates: " + entries.Count + " entries taken into " + LicenseDat;
		}

		/// <summary>
		/// A feature, or with an app a restricted feature of that app: unknown when the record
		/// does not hold it, else not enabled, because no product is ever activated.
		/// </summary>
		public static string Feature(string product, string app, string feature, bool withValue)
		{
			string error = app == null ? InputError("product name", product, "feature name", feature)
				: InputError("product name", product, "restricted app", app, "restricted feature", feature);
			string name = app == null ? "Feature " + feature : "Restricted feature " + feature + " of " + app;
			string value = Entry(product, ( app == null ? "Feature." : "Restricted." + app + "." ) + feature);
			if ( error != null || value == null )
			{
				return error ?? name + " is unknown to " + product;
			}
			return name + ( withValue ? " has the value " + value + " but" : "" ) + " is not enabled: " + product + " is not activated";
		}

		/// <summary>
		/// Every feature of the product with its state, from the record or from the certificates.
		/// </summary>
		public static string ProductFeatures(string product, bool fromCertificates)
		{
			int certificates;
			Dictionary<string, string> source = fromCertificates ? CertificateEntries(out certificates) : ReadRecord();
			var features = new List<string>();
			foreach ( KeyValuePair<string, string> entry in source )
			{
				if ( entry.Key.StartsWith(product + ".Feature.") || entry.Key.StartsWith(product + ".Restricted.") )
				{
					features.Add(entry.Key.Substring(product.Length + 1) + "=" + entry.Value + " not enabled");
				}
			}
			string from = fromCertificates ? "the installed certificates" : LicenseDat;
			return InputError("product name", product) ?? ( features.Count == 0 ? "No features of " + product + " in " + from
				: product + " features in " + from + ": " + string.Join(", ", features) );
		}

		/// <summary>
		/// A Valletra permission for the ID from GetValletraComponentID: -2 and -1 are input
		/// errors, and a valid ID is denied, because the product is not activated.
		/// </summary>
		public static string ValletraPermission(string permission, int id, string text)
		{
			if ( id == -2 )
			{
				return "Input error: no Valletra component or codec ID";
			}
			if ( id == -1 )
			{
				return "Input error: Valletra ID " + text + " is longer than two characters";
			}
			return "Valletra " + permission + " for ID " + id + " denied: the product is not activated";
		}

		/// <summary>
		/// This machine's fingerprint, read for real, and the IVR submission code computed from
		/// product, CD key, MAC and volume serial. The test keys come from the activation server,
		/// which refuses them.
		/// </summary>
		public static Fingerprint TakeFingerprint(Request request)
		{
			var print = new Fingerprint();
			print.MAC = MAC();
			print.VolumeSerial = VolumeSerial();
			TimeZoneInfo zone = TimeZoneInfo.Local;
			print.DST = zone.IsDaylightSavingTime(DateTime.Now) ? "In force (" + zone.DaylightName + ")" : "Not in force (" + zone.StandardName + ")";
			DateTime installed = InstallDate();
			print.InstallDate = installed.ToString("yyyy-MM-dd");
			print.DaysSince = ( DateTime.Today - installed ).Days.ToString();
			ulong code = Hash(string.Join("|", request.Name, request.CDKey, print.MAC, print.VolumeSerial));
			print.IVRHexCode = code.ToString("X16");
			print.IVRSubmissionCode = code.ToString("D20").Insert(15, "-").Insert(10, "-").Insert(5, "-");
			print.Answer = Send(request);
			return print;
		}

		/// <summary>
		/// The address of the first non-loopback network interface that has one.
		/// </summary>
		static string MAC()
		{
			foreach ( NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces() )
			{
				byte[] address = nic.GetPhysicalAddress().GetAddressBytes();
				if ( nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && address.Length > 0 )
				{
					return BitConverter.ToString(address);
				}
			}
			return "none";
		}

		[DllImport("libc", SetLastError = true)]
		static extern int statvfs(string path, byte[] buffer);

		/// <summary>
		/// The file-system ID of the system volume (f_fsid of statvfs on "/", 64-bit Linux).
		/// </summary>
		static string VolumeSerial()
		{
			var buffer = new byte[256];
			if ( statvfs("/", buffer) != 0 )
			{
				return "unknown (statvfs error " + Marshal.GetLastWin32Error() + ")";
			}
			return BitConverter.ToUInt64(buffer, 64).ToString("X16");
		}

		/// <summary>
		/// The install date in timelock.dat, which is started the first time it is needed.
		/// </summary>
		static DateTime InstallDate()
		{
			if ( !File.Exists(PathOf(TimeLockDat)) )
			{
				StartTimeLock();
			}
			return DateTime.ParseExact(File.ReadAllText(PathOf(TimeLockDat)).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		static string StartTimeLock()
		{
			string today = DateTime.Today.ToString("yyyy-MM-dd");
			Directory.CreateDirectory(Folder);
			File.WriteAllText(PathOf(TimeLockDat), today);
			return today;
		}

		internal static ulong Hash(string text)
		{
			using ( SHA256 sha = SHA256.Create() )
			{
				return BitConverter.ToUInt64(sha.ComputeHash(Encoding.UTF8.GetBytes(text)), 0);
			}
		}

		/// <summary>
		/// An IVR return code needs all five groups; it is always refused.
		/// </summary>
		public static string CheckActivationCode(params string[] groups)
		{
			if ( Array.Exists(groups, group => group.Length == 0) )
			{
				return "Input error: fill all five groups of the IVR return code";
			}
			return "IVR return code " + string.Join("-", groups) + " refused: not a valid activation code";
		}

		public static string ComputerIdentification()
		{
			return "Computer " + Environment.MachineName + ", user " + Environment.UserName + ", domain " + Environment.UserDomainName + ", " + Environment.OSVersion;
		}

		/// <summary>
		/// A fresh licence record holding this machine's IDs, and a fresh time lock dated today.
		/// </summary>
		public static string FactoryInstall()
		{
			var record = new Dictionary<string, string>();
			record["MAC"] = MAC();
			record["VolumeSerial"] = VolumeSerial();
			WriteRecord(record);
			return "Factory install: fresh " + LicenseDat + " with MAC " + record["MAC"] + " and volume serial " + record["VolumeSerial"] + ", time lock dated " + StartTimeLock();
		}

		/// <summary>
		/// Compares this machine's IDs with those recorded by the factory install.
		/// </summary>
		public static string TestMachineIDs()
		{
			Dictionary<string, string> record = ReadRecord();
			var answers = new List<string>();
			foreach ( KeyValuePair<string, string> id in new Dictionary<string, string> { { "MAC", MAC() }, { "VolumeSerial", VolumeSerial() } } )
			{
				string recorded;
				if ( record.TryGetValue(id.Key, out recorded) )
				{
					answers.Add(id.Key + ( recorded == id.Value ? " matches" : " differs: recorded " + recorded + ", this machine " + id.Value ));
				}
			}
			return answers.Count == 0 ? "No machine IDs recorded: run Factory Install" : string.Join("; ", answers);
		}

		/// <summary>
		/// This machine's own ID and the GUIDs that the licence record holds.
		/// </summary>
		public static string LocalGUIDs()
		{
			string machineId = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "none";
			var guids = new List<string>();
			foreach ( KeyValuePair<string, string> entry in ReadRecord() )
			{
				Guid guid;
				if ( Guid.TryParse(entry.Value, out guid) )
				{
					guids.Add(entry.Key + "=" + entry.Value);
				}
			}
			return "Machine ID " + machineId + "; GUIDs in " + LicenseDat + ": " + ( guids.Count == 0 ? "none" : string.Join(", ", guids) );
		}

		/// <summary>
		/// Decoding refuses every key.
		/// </summary>
		public static string Decode(string kind, string key)
		{
			return InputError(kind, key) ?? kind + " " + key + " is not valid";
		}

		/// <summary>
		/// The user's language as a lower-case three-letter Windows code, like "enu".
		/// </summary>
		public static string UserLanguage()
		{
			return CultureInfo.CurrentUICulture.ThreeLetterWindowsLanguageName.ToLowerInvariant();
		}

		/// <summary>
		/// Names the first empty entry of the label, value pairs as an input error; null when all
		/// are given.
		/// </summary>
		static string InputError(params string[] labelsAndValues)
		{
			for ( int i = 0; i < labelsAndValues.Length; i += 2 )
			{
				if ( labelsAndValues[i + 1].Length == 0 )
				{
					return "Input error: no " + labelsAndValues[i];
				}
			}
			return null;
		}

		/// <summary>
		/// The product's entry of that name in the licence record, or null.
		/// </summary>
		static string Entry(string product, string name)
		{
			string value;
			return ReadRecord().TryGetValue(product + "." + name, out value) ? value : null;
		}

		static void WriteRecord(Dictionary<string, string> record)
		{
			var lines = new List<string>();
			foreach ( KeyValuePair<string, string> entry in record )
			{
				lines.Add(entry.Key + "=" + entry.Value);
			}
			Directory.CreateDirectory(Folder);
			File.WriteAllLines(PathOf(LicenseDat), lines);
		}

		/// <summary>
		/// The licence record: the name=value lines of license.dat, empty when there is none.
		/// </summary>
		public static Dictionary<string, string> ReadRecord()
		{
			return ReadEntries(PathOf(LicenseDat));
		}

		static Dictionary<string, string> ReadEntries(string file)
		{
			var record = new Dictionary<string, string>();
			if ( File.Exists(file) )
			{
				foreach ( string line in File.ReadAllLines(file) )
				{
					int split = line.IndexOf('=');
					if ( split > 0 )
					{
						record[line.Substring(0, split)] = line.Substring(split + 1);
					}
				}
			}
			return record;
		}

		public static string DeleteLicense()
		{
			if ( !File.Exists(PathOf(LicenseDat)) )
			{
				return "No " + LicenseDat + " to delete";
			}
			File.Delete(PathOf(LicenseDat));
			return "Deleted " + LicenseDat;
		}
	}

	/// <summary>
	/// A request to the activation server, with the options that travel with it.
	/// </summary>
	public class Request
	{
		public string Kind;
		public string Name;
		public string CDKey;
		public string Locale;
		public string VectorLocation;
		public bool ShowAlways;
		public bool HomeUtils;
		public bool NoCache;
	}

	/// <summary>
	/// What Generate CD and IVR Test Keys shows.
	/// </summary>
	public class Fingerprint
	{
		public string MAC;
		public string VolumeSerial;
		public string DST;
		public string InstallDate;
		public string DaysSince;
		public string IVRHexCode;
		public string IVRSubmissionCode;
		public string Answer;
	}

	/// <summary>
	/// The LiveShare service, a plain stand-in: the profile ID is derived from the long user ID.
	/// </summary>
	public static class LiveShare
	{
		public static string ProfileID(string longUserId)
		{
			if ( longUserId.Length == 0 )
			{
				return "Input error: no long user ID";
			}
			return "LiveShare profile ID of " + longUserId + ": " + Library.Hash(longUserId).ToString("X16");
		}
	}
}
