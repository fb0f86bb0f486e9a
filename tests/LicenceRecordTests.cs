using Xunit;

namespace TestHarness.Tests
{
	public class LicenceRecordTests : FormTest
	{
		void InstallAndProcessTheTestCertificate()
		{
			Assert.Equal("No certificates installed", Click("ProcessCertificates"));
			Assert.StartsWith("Installed TestCertificate.cert into ", Click("InstallCertificatesButton"));
			// 5 entries means Feature.Export, Feature.MaxUsers, Feature.Burn and
			// Restricted.TestApp.Encoder, plus SuiteGUID.
			Assert.Equal("Processed 1 certificates: 5 entries taken into license.dat", Click("ProcessCertificates"));
		}

		[Fact]
		public void RegistrationIsRecordedAndMovesOnlyFromTheRecordedKey()
		{
			Type("SerialNumber", "ProductA");
			// The product name is given but the CD key box is empty, so the second label is the
			// one named.
			Assert.Equal("Input error: no CD key", Click("Register"));
			Assert.Equal("ProductA is not registered", Click("RegistrationStatus"));
			Type("cdkey", "KEY-1");
			Assert.Equal("ProductA registered with CD key KEY-1", Click("Register"));
			Assert.Equal("ProductA is registered with CD key KEY-1", Click("RegistrationStatus"));
			Type("oldCdKey", "KEY-9");
			Type("newCDkey", "KEY-2");
			// The update compares the old key with the recorded KEY-1 before anything is written.
			Assert.Equal("The old CD key does not match the one registered for ProductA", Click("RegistrationUpdate"));
			Type("oldCdKey", "KEY-1");
			Assert.Equal("ProductA registered with CD key KEY-2", Click("RegistrationUpdate"));
			Check("OfflineCheckBox", true);
			// Register checks Offline before writing, so the record keeps KEY-2, as the next line
			// confirms.
			Assert.Equal("ProductA is offline: the registration was not sent", Click("Register"));
			Assert.Equal("ProductA is registered with CD key KEY-2", Click("RegistrationStatus"));
		}

		[Fact]
		public void IncrementUsageCountsUsesOfTheProduct()
		{
			Type("SerialNumber", "ProductA");
			Assert.Equal("ProductA used 1 times", Click("IncrementUsageBtn"));
			Assert.Equal("ProductA used 2 times", Click("IncrementUsageBtn"));
			Type("SerialNumber", "ProductB");
			// Counts are kept under product.Usage, so ProductB starts again at 1.
			Assert.Equal("ProductB used 1 times", Click("IncrementUsageBtn"));
		}

		[Fact]
		public void CDKeyInspectionReadsTheKeyAndTheCertificatesSuiteGUID()
		{
			Type("SerialNumber", "TestProduct");
			Assert.Equal("No CD key is registered for TestProduct", Click("GetCDKeyBtn"));
			Assert.Equal("TestProduct: suite GUID missing, no processed certificate holds one; suite CD key missing, not registered", Click("GetSuiteGUIDAndSuiteCDKeyBtn"));
			Type("cdkey", "KEY-1");
			// Registering first shows that processing keeps the CD key, since the certificate has
			// no CDKey entry to overwrite it.
			Click("Register");
			InstallAndProcessTheTestCertificate();
			Assert.Equal("CD key of TestProduct: KEY-1", Click("GetCDKeyBtn"));
			Assert.Equal("TestProduct: suite GUID {3F2A9C4E-51B7-4D08-A6E2-7C19B0D54F83}; suite CD key KEY-1", Click("GetSuiteGUIDAndSuiteCDKeyBtn"));
		}

		[Fact]
		public void CertificatesAreInstalledOpenedAndProcessed()
		{
			// Before installing, the button reports the installed certificate's path as not found.
			Assert.EndsWith("TestCertificate.cert not found", Click("EditCertsButton"));
			InstallAndProcessTheTestCertificate();
			Assert.Contains("TestCertificate.cert", Click("EditCertsButton"));
			Assert.DoesNotContain("not found", Status);
		}

		[Fact]
		public void FeaturesAreUnknownOrKnownButNeverEnabled()
		{
			Type("SerialNumber", "TestProduct");
			Assert.Equal("Input error: no feature name", Click("FeatureEnabled"));
			Type("featureName", "Export");
			Assert.Equal("Feature Export is unknown to TestProduct", Click("FeatureEnabled"));
			// Installed but not yet processed: only the certificate view below sees the features,
			// and license.dat does not.
			Click("InstallCertificatesButton");
			Check("UseCertificateFeaturesChkBox", true);
			Assert.Equal("TestProduct features in the installed certificates: Feature.Export=PDF not enabled, Feature.MaxUsers=5 not enabled, Feature.Burn=DVD not enabled, Restricted.TestApp.Encoder=H264 not enabled", Click("TestProductFeaturesBtn"));
			Click("ProcessCertificates");
			Assert.Equal("Feature Export is not enabled: TestProduct is not activated", Click("FeatureEnabled"));
			Assert.Equal("Feature Export has the value PDF but is not enabled: TestProduct is not activated", Click("GetFeatureValue"));
			Type("RestrictedApp", "OtherApp");
			Type("RestrictedFeature", "Encoder");
			// The key TestProduct.Restricted.OtherApp.Encoder is absent, so the feature is unknown
			// rather than disabled.
			Assert.Equal("Restricted feature Encoder of OtherApp is unknown to TestProduct", Click("IsRestrictedFeatureEnabled"));
			Type("RestrictedApp", "TestApp");
			Assert.Equal("Restricted feature Encoder of TestApp is not enabled: TestProduct is not activated", Click("IsRestrictedFeatureEnabled"));
			Check("UseCertificateFeaturesChkBox", false);
			Assert.StartsWith("TestProduct features in license.dat: Feature.Export=PDF not enabled", Click("TestProductFeaturesBtn"));
		}

		[Fact]
		public void ValletraPermissionsNameInputErrorsAndDenyValidIds()
		{
			// An empty ID box gives the -2 error, and three characters give the -1 error. Two
			// digits make a valid ID, which is still denied.
			Assert.Equal("Input error: no Valletra component or codec ID", Click("ValletraLaunchPermissionBtn"));
			Type("ValletraEnum", "123");
			Assert.Equal("Input error: Valletra ID 123 is longer than two characters", Click("ValletraUseCodecPermissionBtn"));
			Type("ValletraEnum", "12");
			Assert.Equal("Valletra LaunchPermission for ID 12 denied: the product is not activated", Click("ValletraLaunchPermissionBtn"));
		}
	}
}
