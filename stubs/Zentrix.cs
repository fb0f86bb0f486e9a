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
}
