/*
 * Checks that the help and test pages ship beside the program. The three tools that are not
 * shipped are reported as not found, by their full path in the program's base folder.
 */
using System;
using System.IO;
using Xunit;

namespace TestHarness.Tests
{
	public class HelperTests : FormTest
	{
		[Fact]
		public void HelpersOpenTheShippedPagesAndReportMissingTools()
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			Assert.Contains("HelpPage.html", Click("HelpPageButton"));
			Assert.DoesNotContain("not found", Status);
			Assert.Contains("TestPage.html", Click("HTMLTestPageButton"));
			Assert.DoesNotContain("not found", Status);
			Assert.Equal(Path.Combine(folder, "Certificate Editor.exe") + " not found", Click("CertEditButton"));
			Assert.Equal(Path.Combine(folder, "Tracing.exe") + " not found", Click("TracingExeButton"));
			Assert.Equal(Path.Combine(folder, "PythonTests.py") + " not found", Click("PythonTestsButton"));
		}
	}
}
