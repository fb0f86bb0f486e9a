using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TestHarness.Tests
{
	public class ActivationServerTests : FormTest
	{
		[Fact]
		public void ProductActivateIsRefusedAndCached()
		{
			Assert.Equal("Input error: Product activation needs a name", Click("ProductActivate"));
			Type("SerialNumber", "ProductA");
			Type("cdkey", "KEY-1");
			Check("ShowAlways", true);
			Assert.Equal("Product activation of ProductA refused by the live server through the Zentrix library", Click("ProductActivate"));
			// The cached fields follow Send's join order: kind, name, CD key, locale, vector
			// location, ShowAlways. Here the locale is expected to be "enu", and the vector
			// location is empty, which leaves two pipes side by side.
			Assert.StartsWith("Product activation|ProductA|KEY-1|enu||True -> ", File.ReadAllText(Zentrix("cache.dat")));
		}

		[Fact]
		public void ComponentActivateGoesToTheVectorLocationThroughHomeUtils()
		{
			Type("ComponentName", "Codec");
			Type("VectorLocationText", "http://vector.test");
			Check("UseHomeUtilsCheckBox", true);
			// A non-empty vector location is named in place of the live or DEV server.
			Assert.Equal("Component activation of Codec refused by http://vector.test through the HomeUtils library", Click("ComponentActivate"));
		}

		[Fact]
		public void ServerOptionsReachTheRequest()
		{
			Type("SerialNumber", "ProductA");
			Check("UseDevServerCheckBox", true);
			Assert.Equal("Requests go to the DEV server", Status);
			Check("NoCacheCheckBox", true);
			Assert.Equal("Deactivation of ProductA refused by the DEV server through the Zentrix library", Click("DeactivateBtn"));
			Assert.False(File.Exists(Zentrix("cache.dat")));
			Check("OfflineCheckBox", true);
			Assert.Equal("Force Offline on: no request goes out", Status);
			Check("NoCacheCheckBox", false);
			// Offline returns before the cache is written, so cache.dat stays absent even with No
			// Cache off.
			Assert.Equal("Product activation of ProductA: ProductA is offline, nothing was sent", Click("ProductActivate"));
			Assert.False(File.Exists(Zentrix("cache.dat")));
		}

		[Fact]
		public void ActivationStateComesFromTheRecord()
		{
			Type("SerialNumber", "ProductA");
			Assert.Equal("ProductA is not activated: license.dat records no activation", Click("IsActivatedBtn"));
			// Two products are written so the details must filter by the "ProductA." prefix and
			// show only CDKey=KEY-1.
			File.WriteAllText(Zentrix("license.dat"), "ProductA.CDKey=KEY-1\nProductB.CDKey=KEY-2\n");
			Click("ProductActivate");
			// timelock.dat is "none" because no fingerprint was taken. The one request is the
			// activation above, counted by its name field.
			Assert.Equal("ProductA: not activated; license.dat: CDKey=KEY-1; timelock.dat: none; cache.dat: 1 requests", Click("ActivationDetailsBtn"));
		}

		[Fact]
		public void BackgroundUpdateAnswersOnTheUiThread()
		{
			Type("SerialNumber", "ProductA");
			Check("BackgroundCheckBox", true);
			Assert.Equal("Update for ProductA running in the background", Click("InvokeUpdateBtn"));
			DateTime end = DateTime.Now.AddSeconds(10);
			// The first message starts "Update for" and the answer "Update of". The loop pumps
			// messages for up to ten seconds until the answer replaces it.
			while ( Status.StartsWith("Update for") && DateTime.Now < end )
			{
				Application.DoEvents();
			}
			Assert.Equal("Update of ProductA refused by the live server through the Zentrix library", Status);
		}

		[Fact]
		public void ExportCacheDatCopiesItIntoTheCurrentDirectory()
		{
			// The folder is new for each test, so no cache.dat exists until the update below
			// appends one.
			Assert.Equal("No cache.dat to export", Click("ExportCacheBtn"));
			Type("SerialNumber", "ProductA");
			Click("InvokeUpdateBtn");
			Assert.StartsWith("Exported cache.dat to ", Click("ExportCacheBtn"));
			Assert.Equal(File.ReadAllText(Zentrix("cache.dat")), File.ReadAllText(Path.Combine(WorkDir, "cache.dat")));
		}
	}
}
