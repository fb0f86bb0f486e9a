using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TestHarness.Tests
{
	public class MachineIdentityTests : FormTest
	{
		[Fact]
		public void FingerprintAndIvrSubmissionCodeAreShownAndTestKeysRefused()
		{
			// A timelock.dat date three days back gives "3" in DaySinceDisplay.
			File.WriteAllText(Zentrix("timelock.dat"), DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"));
			Type("SerialNumber", "ProductA");
			Type("cdkey", "KEY-1");
			// The displays are filled even though the server refuses the test keys.
			Assert.Equal("Test keys of ProductA refused by the live server through the Zentrix library", Click("GenerateIVRReturnCode"));
			Assert.NotEqual("", Get<TextBox>("MACDisplay").Text);
			Assert.Matches("^[0-9A-F]{16}$", Get<TextBox>("VolumeSerialNumberDisplay").Text);
			Assert.Matches("^(Not )?[Ii]n force", Get<TextBox>("DSTDisplay").Text);
			Assert.Equal("3", Get<TextBox>("DaySinceDisplay").Text);
			string hex = Get<TextBox>("IVRHexCodeDisplay").Text;
			string grouped = Get<TextBox>("IVRSubmissionCodeDisplay").Text;
			Assert.Matches("^[0-9]{5}-[0-9]{5}-[0-9]{5}-[0-9]{5}$", grouped);
			// Both codes are one number: grouped is its 20-digit decimal form in groups of five.
			// For example, hex FF is 00000-00000-00000-00000-00255 spread over those groups.
			Assert.Equal(ulong.Parse(hex, NumberStyles.HexNumber), ulong.Parse(grouped.Replace("-", "")));
			Type("cdkey", "KEY-2");
			Click("GenerateIVRReturnCode");
			// A different CD key gives a different code, so the key is part of its input.
			Assert.NotEqual(hex, Get<TextBox>("IVRHexCodeDisplay").Text);
		}

		[Fact]
		public void ActivationCodeNeedsAllFiveGroupsAndIsRefused()
		{
			Type("IVRText1", "11111");
			// One filled group is refused; all five are required.
			Assert.Equal("Input error: fill all five groups of the IVR return code", Click("CheckActivationCodeBtn"));
			Type("IVRText2", "22222");
			Type("IVRText3", "33333");
			Type("IVRText4", "44444");
			Type("IVRText5", "55555");
			Assert.Equal("IVR return code 11111-22222-33333-44444-55555 refused: not a valid activation code", Click("CheckActivationCodeBtn"));
		}

		[Fact]
		public void ComputerIdentificationNamesThisMachine()
		{
			Assert.Equal("Computer " + Environment.MachineName + ", user " + Environment.UserName + ", domain " + Environment.UserDomainName + ", " + Environment.OSVersion, Click("ComputerIdentification"));
		}

		[Fact]
		public void FactoryInstallRecordsTheIdsThatTestMachineIdsCompares()
		{
			Assert.Equal("No machine IDs recorded: run Factory Install", Click("ButtonTestMachineIDs"));
			File.WriteAllText(Zentrix("timelock.dat"), "2020-01-01");
			Assert.StartsWith("Factory install: fresh license.dat with MAC ", Click("FactoryInstall"));
			// FactoryInstall overwrites the old timelock.dat with today's date.
			Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), File.ReadAllText(Zentrix("timelock.dat")));
			Assert.Equal("MAC matches; VolumeSerial matches", Click("ButtonTestMachineIDs"));
			// Prefixing the recorded MAC makes it differ from this machine's while the volume
			// serial still matches.
			File.WriteAllText(Zentrix("license.dat"), File.ReadAllText(Zentrix("license.dat")).Replace("MAC=", "MAC=00-"));
			Assert.StartsWith("MAC differs: recorded 00-", Click("ButtonTestMachineIDs"));
		}

		[Fact]
		public void LocalGuidsAreTheMachineIdAndTheRecordsGuids()
		{
			File.WriteAllText(Zentrix("license.dat"), "TestProduct.SuiteGUID={3F2A9C4E-51B7-4D08-A6E2-7C19B0D54F83}\nTestProduct.CDKey=KEY-1\n");
			Assert.EndsWith("; GUIDs in license.dat: TestProduct.SuiteGUID={3F2A9C4E-51B7-4D08-A6E2-7C19B0D54F83}", Click("ButtonGetLocalGUIDs"));
			// The expected ID follows the host: /etc/machine-id where it exists, otherwise "none".
			Assert.StartsWith("Machine ID " + (File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "none"), Status);
		}

		[Fact]
		public void DecodingRefusesEveryKey()
		{
			Assert.Equal("Input error: no CD key", Click("DecodeCDKeyButton"));
			Type("KeyTextEntry", "ABCDE-12345");
			Assert.Equal("CD key ABCDE-12345 is not valid", Click("DecodeCDKeyButton"));
			Assert.Equal("IVR key ABCDE-12345 is not valid", Click("DecodeIVRKeyButton"));
		}

		[Fact]
		public void UserLanguageFillsTheLocaleString()
		{
			CultureInfo old = Thread.CurrentThread.CurrentUICulture;
			// de-DE gives the three-letter "deu". The finally block restores the culture so later
			// tests keep theirs.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
			try
			{
				Assert.Equal("User language: deu", Click("GetUserLangBtn"));
				Assert.Equal("deu", Get<TextBox>("LocaleString").Text);
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = old;
			}
		}

		[Fact]
		public void LiveShareProfileIdComesFromTheLongUserId()
		{
			string first = Click("GetLSID_Btn");
			// Nothing has been typed yet, so the box holds its default TEST_LSUID_00001.
			Assert.StartsWith("LiveShare profile ID of TEST_LSUID_00001: ", first);
			Assert.Equal(first, Click("GetLSID_Btn"));
			Type("LSUID_Text", "TEST_LSUID_00002");
			// Only the last 16 characters of each status, the profile ID, are compared.
			Assert.NotEqual(first.Substring(first.Length - 16), Click("GetLSID_Btn").Substring(Status.Length - 16));
			Type("LSUID_Text", "");
			Assert.Equal("Input error: no long user ID", Click("GetLSID_Btn"));
		}
	}
}
