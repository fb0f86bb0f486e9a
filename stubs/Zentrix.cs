// Stand-in for the Zentrix activation library (the vendor's native library) and for the servers
// it talks to; neither can be had here. It keeps its state in plain files in its own folder.
using System;
using System.Collections.Generic;
using System.IO;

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

		public static string PathOf(string file)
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
			if ( product.Length == 0 )
			{
				return "Input error: no product name";
			}
			return product + " is not activated: " + LicenseDat + " records no activation";
		}

		/// <summary>
		/// What license.dat, timelock.dat and cache.dat hold for the product, in one line.
		/// </summary>
		public static string ActivationDetails(string product)
		{
			if ( product.Length == 0 )
			{
				return "Input error: no product name";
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
}
