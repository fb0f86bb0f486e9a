using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TestHarness.Tests
{
	public class LicenseFileTests : FormTest
	{
		[Fact]
		public void StartOpensTheWindow()
		{
			Assert.True(Form.Visible);
			Assert.True(Get<Button>("ResetButton").Visible);
		}

		[Fact]
		public void DoneStashesEntriesThatTheNextStartPutsBack()
		{
			Type("SerialNumber", "ProductA");
			// The CRLF checks that the stash keeps multi-line text whole.
			Type("VectorLocationText", "http://vector\r\nline two");
			Get<CheckBox>("NoCacheCheckBox").Checked = true;
			Get<Button>("ID_DONE").PerformClick();
			Assert.True(Form.IsDisposed);

			// A new form instance has to restore what ID_DONE stashed, since the old one is
			// disposed.
			Form = Open();
			Assert.Equal("ProductA", Get<TextBox>("SerialNumber").Text);
			Assert.Equal("http://vector\r\nline two", Get<TextBox>("VectorLocationText").Text);
			Assert.True(Get<CheckBox>("NoCacheCheckBox").Checked);
			// LocaleString was never typed, so "enu" is its default.
			Assert.Equal("enu", Get<TextBox>("LocaleString").Text);
		}

		[Fact]
		public void ResetRemovesTheFilesAndSaysWhich()
		{
			File.WriteAllText(Zentrix("license.dat"), "a=1");
			File.WriteAllText(Zentrix("timelock.dat"), "2026-01-01");
			// ResetButton opens another form that blocks PerformClick until it closes. This
			// Windows Forms timer ticks inside that form's message loop and closes the first form
			// that is not the test form.
			var closer = new Timer { Interval = 100 };
			closer.Tick += (s, e) =>
			{
				foreach ( Form open in Application.OpenForms )
				{
					if ( open != Form )
					{
						open.Close();
						return;
					}
				}
			};
			closer.Start();

			// Removed files are listed in this order, separated by commas.
			Assert.Equal("Removed license.dat, timelock.dat", Click("ResetButton"));
			Assert.False(File.Exists(Zentrix("license.dat")));
			Assert.False(File.Exists(Zentrix("timelock.dat")));
			Assert.Equal("Nothing to reset", Click("ResetButton"));
			closer.Dispose();
		}

		[Fact]
		public void ExportLicenseDatCopiesItIntoTheCurrentDirectory()
		{
			Assert.Equal("No license.dat to export", Click("ExportLicenseDat"));
			File.WriteAllText(Zentrix("license.dat"), "a=1");
			Assert.StartsWith("Exported license.dat to ", Click("ExportLicenseDat"));
			Assert.Equal("a=1", File.ReadAllText(Path.Combine(WorkDir, "license.dat")));
		}

		[Fact]
		public void DeleteLicenseDatDeletesIt()
		{
			File.WriteAllText(Zentrix("license.dat"), "a=1");
			Assert.Equal("Deleted license.dat", Click("DeleteLicenseDatBtn"));
			Assert.False(File.Exists(Zentrix("license.dat")));
			Assert.Equal("No license.dat to delete", Click("DeleteLicenseDatBtn"));
		}

		/// <summary>
		/// Expected returns: -2 for an empty box, -1 for more than two characters, 0 for
		/// non-digits, else the number.
		/// </summary>
		[Theory]
		[InlineData("", -2)]
		[InlineData("123", -1)]
		[InlineData("42", 42)]
		[InlineData("ab", 0)]
		public unsafe void ValletraComponentIdFromTheBox(string text, int id)
		{
			Type("ValletraEnum", text);
			// Only the return value is checked; name only supplies the address the method takes.
			std.ba name;
			Assert.Equal(id, Form.GetValletraComponentID(&name));
		}
	}
}
