/*
 * A Windows Forms test panel that passes typed names, keys and option settings to Zentrix library
 * calls and shows each answer string in one status label. Most button handlers read a few entry
 * boxes, make one library call and hand the result to ShowStatus. ShowStatus pins the string and
 * passes its pointer to SetStatusMessage, which finds the terminating NUL and repaints at once.
 * Activation, deactivation, update and test-key calls go through ServerRequest, which collects the
 * form's option boxes into one request. Entry text and check box states carry over between runs:
 * pressing Done writes them to entries.dat in the library folder, and ActivationForm_Load reads
 * them back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace TestHarness
{
	public partial class ActivationForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// The box is labelled "Enter Product Name". Most library calls below take its text as the
		/// product name.
		/// </summary>
		private System.Windows.Forms.TextBox SerialNumber;
		private System.Windows.Forms.Button ProductActivate;
		private System.Windows.Forms.Button RegistrationUpdate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox oldCdKey;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox newCDkey;
		private System.Windows.Forms.Button RegistrationStatus;
		/// <summary>
		/// Sent in every ServerRequest and also passed to Register.
		/// </summary>
		private System.Windows.Forms.TextBox cdkey;
		private System.Windows.Forms.Button Register;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button ComponentActivate;
		private System.Windows.Forms.TextBox ComponentName;
		/// <summary>
		/// The only output for most handlers. Every write goes through SetStatusMessage.
		/// </summary>
		private System.Windows.Forms.Label StatusMsg;
		private System.Windows.Forms.CheckBox ShowAlways;
		private System.Windows.Forms.Button ID_DONE;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button FeatureEnabled;
		private System.Windows.Forms.TextBox featureName;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox OfflineCheckBox;
		private System.Windows.Forms.Button ExportLicenseDat;
		private System.Windows.Forms.Button ProcessCertificates;
		private System.Windows.Forms.CheckBox UseHomeUtilsCheckBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button IncrementUsageBtn;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button DeactivateBtn;
		private System.Windows.Forms.Button GetCDKeyBtn;
		private System.Windows.Forms.Button GetSuiteGUIDAndSuiteCDKeyBtn;
		private System.Windows.Forms.Button ValletraLaunchPermissionBtn;
		private System.Windows.Forms.Label ValletraEnumID;
		private System.Windows.Forms.Button ValletraUseCodecPermissionBtn;
		/// <summary>
		/// Read only by GetValletraComponentID.
		/// </summary>
		private System.Windows.Forms.TextBox ValletraEnum;
		/// <summary>
		/// Starts as "enu". GetUserLangBtn overwrites it, and ServerRequest sends its current text.
		/// </summary>
		private System.Windows.Forms.TextBox LocaleString;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button DeleteLicenseDatBtn;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button TestProductFeaturesBtn;
		private System.Windows.Forms.CheckBox UseCertificateFeaturesChkBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox VectorLocationText;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox MACDisplay;
		private System.Windows.Forms.TextBox VolumeSerialNumberDisplay;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox DSTDisplay;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// IVRText1 to IVRText5 hold the five parts of a return code. CheckActivationCodeBtn reads
		/// them in order.
		/// </summary>
		private System.Windows.Forms.TextBox IVRText1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox IVRText2;
		private System.Windows.Forms.TextBox IVRText3;
		private System.Windows.Forms.TextBox IVRText4;
		private System.Windows.Forms.TextBox IVRText5;
		private System.Windows.Forms.Button GenerateIVRReturnCode;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox IVRHexCodeDisplay;
		private System.Windows.Forms.Button CheckActivationCodeBtn;
		private System.Windows.Forms.Button IsActivatedBtn;
		private System.Windows.Forms.Button ExportCacheBtn;
		private System.Windows.Forms.CheckBox NoCacheCheckBox;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button InvokeUpdateBtn;
		/// <summary>
		/// Chooses whether InvokeUpdateBtn_Click waits for the answer or queues the call on the
		/// thread pool.
		/// </summary>
		private System.Windows.Forms.CheckBox BackgroundCheckBox;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Button ComputerIdentification;
		private System.Windows.Forms.TextBox InstallDateDisplay;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox DaySinceDisplay;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button ButtonTestMachineIDs;
		private System.Windows.Forms.CheckBox UseDevServerCheckBox;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button DecodeCDKeyButton;
		private System.Windows.Forms.Button DecodeIVRKeyButton;
		private System.Windows.Forms.TextBox KeyTextEntry;
		/// <summary>
		/// This box is read-only, so EntryControls skips it and its content is never stashed. The
		/// same holds for the other fingerprint displays.
		/// </summary>
		private System.Windows.Forms.TextBox IVRSubmissionCodeDisplay;
		private System.Windows.Forms.Button InstallCertificatesButton;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Button EditCertsButton;
		private System.Windows.Forms.Button HelpPageButton;
		private System.Windows.Forms.Button CertEditButton;
		private System.Windows.Forms.Button TracingExeButton;
		private System.Windows.Forms.Button PythonTestsButton;
		private System.Windows.Forms.Button HTMLTestPageButton;
		private System.Windows.Forms.Button ActivationDetailsBtn;
		private System.Windows.Forms.Button ResetButton;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Button GetLSID_Btn;
		private System.Windows.Forms.TextBox LSUID_Text;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button IsRestrictedFeatureEnabled;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox RestrictedApp;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox RestrictedFeature;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button FactoryInstall;
		private System.Windows.Forms.Button GetUserLangBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Button ButtonGetLocalGUIDs;
		private System.Windows.Forms.Button GetFeatureValue;

		/// <summary>
		/// InitializeComponent only builds the controls. Saved entries are restored later, by the
		/// Load handler.
		/// </summary>
		public ActivationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The null-conditional call allows for a null container.
				components?.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// The caller must pass a non-null pointer to NUL-terminated UTF-16 text. ShowStatus
		/// guarantees this by pinning a managed string.
		/// </summary>
		protected unsafe void SetStatusMessage(char* msg)
		{
			char* Scan = msg;
			// Counts characters up to the terminator. For "OK\0", Scan advances twice, so the
			// length passed on is 2.
			while ( *Scan != '\0' )
			{
				Scan++;
			}

			// Passing an explicit length copies exactly the counted characters and leaves out the
			// terminator.
			StatusMsg.Text = Marshal.PtrToStringUni(new IntPtr(msg), (int)(Scan - msg));
			
			// Repaints now instead of waiting for the message loop, so the text is visible even if
			// the handler goes on to block.
			Update();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SerialNumber = new System.Windows.Forms.TextBox();
			this.ProductActivate = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.RegistrationUpdate = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.oldCdKey = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.newCDkey = new System.Windows.Forms.TextBox();
			this.RegistrationStatus = new System.Windows.Forms.Button();
			this.cdkey = new System.Windows.Forms.TextBox();
			this.Register = new System.Windows.Forms.Button();
			this.ID_DONE = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.ComponentActivate = new System.Windows.Forms.Button();
			this.ComponentName = new System.Windows.Forms.TextBox();
			this.StatusMsg = new System.Windows.Forms.Label();
			this.ShowAlways = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.FeatureEnabled = new System.Windows.Forms.Button();
			this.featureName = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.OfflineCheckBox = new System.Windows.Forms.CheckBox();
			this.ExportLicenseDat = new System.Windows.Forms.Button();
			this.ProcessCertificates = new System.Windows.Forms.Button();
			this.UseHomeUtilsCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.IncrementUsageBtn = new System.Windows.Forms.Button();
			this.ValletraEnumID = new System.Windows.Forms.Label();
			this.ValletraUseCodecPermissionBtn = new System.Windows.Forms.Button();
			this.ValletraEnum = new System.Windows.Forms.TextBox();
			this.ValletraLaunchPermissionBtn = new System.Windows.Forms.Button();
			this.IsActivatedBtn = new System.Windows.Forms.Button();
			this.NoCacheCheckBox = new System.Windows.Forms.CheckBox();
			this.UseDevServerCheckBox = new System.Windows.Forms.CheckBox();
			this.ActivationDetailsBtn = new System.Windows.Forms.Button();
			this.DeactivateBtn = new System.Windows.Forms.Button();
			this.GetCDKeyBtn = new System.Windows.Forms.Button();
			this.GetSuiteGUIDAndSuiteCDKeyBtn = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ResetButton = new System.Windows.Forms.Button();
			this.DeleteLicenseDatBtn = new System.Windows.Forms.Button();
			this.ExportCacheBtn = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.FactoryInstall = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.EditCertsButton = new System.Windows.Forms.Button();
			this.InstallCertificatesButton = new System.Windows.Forms.Button();
			this.LocaleString = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.UseCertificateFeaturesChkBox = new System.Windows.Forms.CheckBox();
			this.TestProductFeaturesBtn = new System.Windows.Forms.Button();
			this.VectorLocationText = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.DaySinceDisplay = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.InstallDateDisplay = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.MACDisplay = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.VolumeSerialNumberDisplay = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.DSTDisplay = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.GenerateIVRReturnCode = new System.Windows.Forms.Button();
			this.IVRHexCodeDisplay = new System.Windows.Forms.TextBox();
			this.IVRSubmissionCodeDisplay = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.IVRText1 = new System.Windows.Forms.TextBox();
			this.IVRText3 = new System.Windows.Forms.TextBox();
			this.IVRText5 = new System.Windows.Forms.TextBox();
			this.IVRText2 = new System.Windows.Forms.TextBox();
			this.IVRText4 = new System.Windows.Forms.TextBox();
			this.CheckActivationCodeBtn = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.InvokeUpdateBtn = new System.Windows.Forms.Button();
			this.BackgroundCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.ComputerIdentification = new System.Windows.Forms.Button();
			this.ButtonTestMachineIDs = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.DecodeCDKeyButton = new System.Windows.Forms.Button();
			this.DecodeIVRKeyButton = new System.Windows.Forms.Button();
			this.KeyTextEntry = new System.Windows.Forms.TextBox();
			this.CertEditButton = new System.Windows.Forms.Button();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.TracingExeButton = new System.Windows.Forms.Button();
			this.HelpPageButton = new System.Windows.Forms.Button();
			this.PythonTestsButton = new System.Windows.Forms.Button();
			this.HTMLTestPageButton = new System.Windows.Forms.Button();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.GetLSID_Btn = new System.Windows.Forms.Button();
			this.LSUID_Text = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.IsRestrictedFeatureEnabled = new System.Windows.Forms.Button();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.GetFeatureValue = new System.Windows.Forms.Button();
			this.label19 = new System.Windows.Forms.Label();
			this.RestrictedFeature = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.RestrictedApp = new System.Windows.Forms.TextBox();
			this.GetUserLangBtn = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.ButtonGetLocalGUIDs = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.SuspendLayout();
			// 
			// SerialNumber
			// 
			this.SerialNumber.Location = new System.Drawing.Point(453, 42);
			this.SerialNumber.Name = "SerialNumber";
			this.SerialNumber.Size = new System.Drawing.Size(200, 20);
			this.SerialNumber.TabIndex = 0;
			// 
			// ProductActivate
			// 
			this.ProductActivate.Location = new System.Drawing.Point(685, 90);
			this.ProductActivate.Name = "ProductActivate";
			this.ProductActivate.Size = new System.Drawing.Size(136, 48);
			this.ProductActivate.TabIndex = 2;
			this.ProductActivate.Text = "Product Activate";
			this.ProductActivate.Click += new System.EventHandler(this.activate_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(461, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Enter Product Name:";
			// 
			// RegistrationUpdate
			// 
			this.RegistrationUpdate.Location = new System.Drawing.Point(432, 816);
			this.RegistrationUpdate.Name = "RegistrationUpdate";
			this.RegistrationUpdate.Size = new System.Drawing.Size(128, 48);
			this.RegistrationUpdate.TabIndex = 5;
			this.RegistrationUpdate.Text = "Update registration";
			this.RegistrationUpdate.Click += new System.EventHandler(this.RegistrationUpdate_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(432, 766);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 16);
			this.label3.TabIndex = 11;
			this.label3.Text = "Old CD key";
			// 
			// oldCdKey
			// 
			this.oldCdKey.Location = new System.Drawing.Point(432, 790);
			this.oldCdKey.Name = "oldCdKey";
			this.oldCdKey.Size = new System.Drawing.Size(136, 20);
			this.oldCdKey.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(576, 766);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 16);
			this.label4.TabIndex = 13;
			this.label4.Text = "New  CD key";
			// 
			// newCDkey
			// 
			this.newCDkey.Location = new System.Drawing.Point(576, 790);
			this.newCDkey.Name = "newCDkey";
			this.newCDkey.Size = new System.Drawing.Size(160, 20);
			this.newCDkey.TabIndex = 7;
			// 
			// RegistrationStatus
			// 
			this.RegistrationStatus.Location = new System.Drawing.Point(16, 136);
			this.RegistrationStatus.Name = "RegistrationStatus";
			this.RegistrationStatus.Size = new System.Drawing.Size(136, 48);
			this.RegistrationStatus.TabIndex = 8;
			this.RegistrationStatus.Text = "Is registered ?";
			this.RegistrationStatus.Click += new System.EventHandler(this.RegistrationStatus_Click);
			// 
			// cdkey
			// 
			this.cdkey.Location = new System.Drawing.Point(453, 82);
			this.cdkey.Name = "cdkey";
			this.cdkey.Size = new System.Drawing.Size(200, 20);
			this.cdkey.TabIndex = 1;
			// 
			// Register
			// 
			this.Register.Location = new System.Drawing.Point(176, 136);
			this.Register.Name = "Register";
			this.Register.Size = new System.Drawing.Size(136, 48);
			this.Register.TabIndex = 9;
			this.Register.Text = "Do registration";
			this.Register.Click += new System.EventHandler(this.Register_Click);
			// 
			// ID_DONE
			// 
			this.ID_DONE.Location = new System.Drawing.Point(992, 592);
			this.ID_DONE.Name = "ID_DONE";
			this.ID_DONE.Size = new System.Drawing.Size(75, 23);
			this.ID_DONE.TabIndex = 14;
			this.ID_DONE.Text = "Done";
			this.ID_DONE.Click += new System.EventHandler(this.ID_DONE_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(328, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 16);
			this.label6.TabIndex = 28;
			this.label6.Text = "Component Name";
			// 
			// ComponentActivate
			// 
			this.ComponentActivate.Location = new System.Drawing.Point(176, 64);
			this.ComponentActivate.Name = "ComponentActivate";
			this.ComponentActivate.Size = new System.Drawing.Size(136, 48);
			this.ComponentActivate.TabIndex = 3;
			this.ComponentActivate.Text = "Component Activate";
			this.ComponentActivate.Click += new System.EventHandler(this.ComponentActivate_Click);
			// 
			// ComponentName
			// 
			this.ComponentName.Location = new System.Drawing.Point(328, 80);
			this.ComponentName.Name = "ComponentName";
			this.ComponentName.Size = new System.Drawing.Size(136, 20);
			this.ComponentName.TabIndex = 4;
			// 
			// StatusMsg
			// 
			this.StatusMsg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.StatusMsg.Location = new System.Drawing.Point(8, 592);
			this.StatusMsg.Name = "StatusMsg";
			this.StatusMsg.Size = new System.Drawing.Size(960, 23);
			this.StatusMsg.TabIndex = 29;
			// 
			// ShowAlways
			// 
			this.ShowAlways.Location = new System.Drawing.Point(328, 144);
			this.ShowAlways.Name = "ShowAlways";
			this.ShowAlways.Size = new System.Drawing.Size(136, 16);
			this.ShowAlways.TabIndex = 30;
			this.ShowAlways.Text = "Show always";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(461, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.TabIndex = 31;
			this.label2.Text = "Enter CD key:";
			// 
			// FeatureEnabled
			// 
			this.FeatureEnabled.Location = new System.Drawing.Point(15, 19);
			this.FeatureEnabled.Name = "FeatureEnabled";
			this.FeatureEnabled.Size = new System.Drawing.Size(103, 32);
			this.FeatureEnabled.TabIndex = 10;
			this.FeatureEnabled.Text = "IsFeatureEnabled";
			this.FeatureEnabled.Click += new System.EventHandler(this.IsFeatureEnabled_Click);
			// 
			// featureName
			// 
			this.featureName.Location = new System.Drawing.Point(15, 85);
			this.featureName.Name = "featureName";
			this.featureName.Size = new System.Drawing.Size(103, 20);
			this.featureName.TabIndex = 11;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(501, 101);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(128, 16);
			this.label7.TabIndex = 34;
			this.label7.Text = "Feature Name";
			// 
			// OfflineCheckBox
			// 
			this.OfflineCheckBox.Location = new System.Drawing.Point(256, 24);
			this.OfflineCheckBox.Name = "OfflineCheckBox";
			this.OfflineCheckBox.Size = new System.Drawing.Size(88, 24);
			this.OfflineCheckBox.TabIndex = 39;
			this.OfflineCheckBox.Text = "Force Offline";
			this.OfflineCheckBox.CheckedChanged += new System.EventHandler(this.OfflineCheckBox_CheckedChanged);
			// 
			// ExportLicenseDat
			// 
			this.ExportLicenseDat.Location = new System.Drawing.Point(263, 49);
			this.ExportLicenseDat.Name = "ExportLicenseDat";
			this.ExportLicenseDat.Size = new System.Drawing.Size(184, 32);
			this.ExportLicenseDat.TabIndex = 10;
			this.ExportLicenseDat.Text = "Export License Dat";
			this.ExportLicenseDat.Click += new System.EventHandler(this.ExportLicenseDat_Click);
			// 
			// ProcessCertificates
			// 
			this.ProcessCertificates.Location = new System.Drawing.Point(16, 104);
			this.ProcessCertificates.Name = "ProcessCertificates";
			this.ProcessCertificates.Size = new System.Drawing.Size(72, 48);
			this.ProcessCertificates.TabIndex = 10;
			this.ProcessCertificates.Text = "Process Certificates  (Test_Install)";
			this.ProcessCertificates.Click += new System.EventHandler(this.ProcessCertificates_Click);
			// 
			// UseHomeUtilsCheckBox
			// 
			this.UseHomeUtilsCheckBox.Location = new System.Drawing.Point(24, 24);
			this.UseHomeUtilsCheckBox.Name = "UseHomeUtilsCheckBox";
			this.UseHomeUtilsCheckBox.Size = new System.Drawing.Size(120, 24);
			this.UseHomeUtilsCheckBox.TabIndex = 40;
			this.UseHomeUtilsCheckBox.Text = "Use HomeUtils Lib";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.IncrementUsageBtn);
			this.groupBox1.Controls.Add(this.UseHomeUtilsCheckBox);
			this.groupBox1.Controls.Add(this.OfflineCheckBox);
			this.groupBox1.Controls.Add(this.RegistrationStatus);
			this.groupBox1.Controls.Add(this.Register);
			this.groupBox1.Controls.Add(this.ShowAlways);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.ComponentActivate);
			this.groupBox1.Controls.Add(this.ComponentName);
			this.groupBox1.Controls.Add(this.ValletraEnumID);
			this.groupBox1.Controls.Add(this.ValletraUseCodecPermissionBtn);
			this.groupBox1.Controls.Add(this.ValletraEnum);
			this.groupBox1.Controls.Add(this.ValletraLaunchPermissionBtn);
			this.groupBox1.Controls.Add(this.IsActivatedBtn);
			this.groupBox1.Controls.Add(this.NoCacheCheckBox);
			this.groupBox1.Controls.Add(this.UseDevServerCheckBox);
			this.groupBox1.Controls.Add(this.ActivationDetailsBtn);
			this.groupBox1.Location = new System.Drawing.Point(669, 26);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(496, 352);
			this.groupBox1.TabIndex = 41;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Zentrix Activation and Registion Functions";
			// 
			// IncrementUsageBtn
			// 
			this.IncrementUsageBtn.Location = new System.Drawing.Point(16, 208);
			this.IncrementUsageBtn.Name = "IncrementUsageBtn";
			this.IncrementUsageBtn.Size = new System.Drawing.Size(136, 48);
			this.IncrementUsageBtn.TabIndex = 41;
			this.IncrementUsageBtn.Text = "Increment Usage";
			this.IncrementUsageBtn.Click += new System.EventHandler(this.IncrementUsageBtn_Click);
			// 
			// ValletraEnumID
			// 
			this.ValletraEnumID.Location = new System.Drawing.Point(328, 296);
			this.ValletraEnumID.Name = "ValletraEnumID";
			this.ValletraEnumID.Size = new System.Drawing.Size(160, 16);
			this.ValletraEnumID.TabIndex = 44;
			this.ValletraEnumID.Text = "Valletra Component or Codec ID";
			// 
			// ValletraUseCodecPermissionBtn
			// 
			this.ValletraUseCodecPermissionBtn.Location = new System.Drawing.Point(176, 288);
			this.ValletraUseCodecPermissionBtn.Name = "ValletraUseCodecPermissionBtn";
			this.ValletraUseCodecPermissionBtn.Size = new System.Drawing.Size(136, 48);
			this.ValletraUseCodecPermissionBtn.TabIndex = 45;
			this.ValletraUseCodecPermissionBtn.Text = "Valletra UseCodecPermission()";
			this.ValletraUseCodecPermissionBtn.Click += new System.EventHandler(this.ValletraUseCodecPermissionBtn_Click);
			// 
			// ValletraEnum
			// 
			this.ValletraEnum.Location = new System.Drawing.Point(328, 312);
			this.ValletraEnum.Name = "ValletraEnum";
			this.ValletraEnum.Size = new System.Drawing.Size(152, 20);
			this.ValletraEnum.TabIndex = 43;
			// 
			// ValletraLaunchPermissionBtn
			// 
			this.ValletraLaunchPermissionBtn.Location = new System.Drawing.Point(16, 288);
			this.ValletraLaunchPermissionBtn.Name = "ValletraLaunchPermissionBtn";
			this.ValletraLaunchPermissionBtn.Size = new System.Drawing.Size(136, 48);
			this.ValletraLaunchPermissionBtn.TabIndex = 43;
			this.ValletraLaunchPermissionBtn.Text = "Valletra LaunchPermission()";
			this.ValletraLaunchPermissionBtn.Click += new System.EventHandler(this.ValletraLaunchPermissionBtn_Click);
			// 
			// IsActivatedBtn
			// 
			this.IsActivatedBtn.Location = new System.Drawing.Point(176, 208);
			this.IsActivatedBtn.Name = "IsActivatedBtn";
			this.IsActivatedBtn.Size = new System.Drawing.Size(136, 48);
			this.IsActivatedBtn.TabIndex = 42;
			this.IsActivatedBtn.Text = "Is Activated?";
			this.IsActivatedBtn.Click += new System.EventHandler(this.IsActivatedBtn_Click);
			// 
			// NoCacheCheckBox
			// 
			this.NoCacheCheckBox.Location = new System.Drawing.Point(160, 24);
			this.NoCacheCheckBox.Name = "NoCacheCheckBox";
			this.NoCacheCheckBox.Size = new System.Drawing.Size(80, 24);
			this.NoCacheCheckBox.TabIndex = 39;
			this.NoCacheCheckBox.Text = "No Cache";
			// 
			// UseDevServerCheckBox
			// 
			this.UseDevServerCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.UseDevServerCheckBox.Location = new System.Drawing.Point(368, 24);
			this.UseDevServerCheckBox.Name = "UseDevServerCheckBox";
			this.UseDevServerCheckBox.Size = new System.Drawing.Size(112, 24);
			this.UseDevServerCheckBox.TabIndex = 39;
			this.UseDevServerCheckBox.Text = "Use DEV Server";
			this.UseDevServerCheckBox.CheckedChanged += new System.EventHandler(this.UseDevServerCheckBox_CheckedChanged);
			// 
			// ActivationDetailsBtn
			// 
			this.ActivationDetailsBtn.Location = new System.Drawing.Point(336, 208);
			this.ActivationDetailsBtn.Name = "ActivationDetailsBtn";
			this.ActivationDetailsBtn.Size = new System.Drawing.Size(136, 48);
			this.ActivationDetailsBtn.TabIndex = 42;
			this.ActivationDetailsBtn.Text = "Activation Details (Group)";
			this.ActivationDetailsBtn.Click += new System.EventHandler(this.ActivationDetailsBtn_Click);
			// 
			// DeactivateBtn
			// 
			this.DeactivateBtn.Location = new System.Drawing.Point(933, 760);
			this.DeactivateBtn.Name = "DeactivateBtn";
			this.DeactivateBtn.Size = new System.Drawing.Size(136, 48);
			this.DeactivateBtn.TabIndex = 41;
			this.DeactivateBtn.Text = "Deactivate";
			this.DeactivateBtn.Click += new System.EventHandler(this.DeactivateBtn_Click);
			// 
			// GetCDKeyBtn
			// 
			this.GetCDKeyBtn.Location = new System.Drawing.Point(8, 18);
			this.GetCDKeyBtn.Name = "GetCDKeyBtn";
			this.GetCDKeyBtn.Size = new System.Drawing.Size(128, 32);
			this.GetCDKeyBtn.TabIndex = 42;
			this.GetCDKeyBtn.Text = "Get CDKey Contents";
			this.GetCDKeyBtn.Click += new System.EventHandler(this.GetCDKeyBtn_Click);
			// 
			// GetSuiteGUIDAndSuiteCDKeyBtn
			// 
			this.GetSuiteGUIDAndSuiteCDKeyBtn.Location = new System.Drawing.Point(8, 52);
			this.GetSuiteGUIDAndSuiteCDKeyBtn.Name = "GetSuiteGUIDAndSuiteCDKeyBtn";
			this.GetSuiteGUIDAndSuiteCDKeyBtn.Size = new System.Drawing.Size(128, 32);
			this.GetSuiteGUIDAndSuiteCDKeyBtn.TabIndex = 42;
			this.GetSuiteGUIDAndSuiteCDKeyBtn.Text = "Get suite GUID and Suite CDKey";
			this.GetSuiteGUIDAndSuiteCDKeyBtn.Click += new System.EventHandler(this.GetSuiteGUIDAndSuiteCDKeyBtn_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ResetButton);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Location = new System.Drawing.Point(8, 6);
			this.groupBox2.MaximumSize = new System.Drawing.Size(208, 68);
			this.groupBox2.MinimumSize = new System.Drawing.Size(208, 68);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(208, 68);
			this.groupBox2.TabIndex = 42;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "License File View/Edit";
			// 
			// ResetButton
			// 
			this.ResetButton.Location = new System.Drawing.Point(11, 19);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(184, 32);
			this.ResetButton.TabIndex = 47;
			this.ResetButton.Text = "Reset License and TimeLocks";
			this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			// 
			// DeleteLicenseDatBtn
			// 
			this.DeleteLicenseDatBtn.Location = new System.Drawing.Point(263, 129);
			this.DeleteLicenseDatBtn.Name = "DeleteLicenseDatBtn";
			this.DeleteLicenseDatBtn.Size = new System.Drawing.Size(184, 32);
			this.DeleteLicenseDatBtn.TabIndex = 46;
			this.DeleteLicenseDatBtn.Text = "Delete License Dat";
			this.DeleteLicenseDatBtn.Click += new System.EventHandler(this.DeleteLicenseDatBtn_Click);
			// 
			// ExportCacheBtn
			// 
			this.ExportCacheBtn.Location = new System.Drawing.Point(552, 814);
			this.ExportCacheBtn.Name = "ExportCacheBtn";
			this.ExportCacheBtn.Size = new System.Drawing.Size(184, 32);
			this.ExportCacheBtn.TabIndex = 52;
			this.ExportCacheBtn.Text = "Export Cache Dat";
			this.ExportCacheBtn.Click += new System.EventHandler(this.ExportCacheBtn_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.FactoryInstall);
			this.groupBox3.Controls.Add(this.groupBox9);
			this.groupBox3.Controls.Add(this.ProcessCertificates);
			this.groupBox3.Location = new System.Drawing.Point(453, 210);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(200, 168);
			this.groupBox3.TabIndex = 43;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Install/Setup";
			// 
			// FactoryInstall
			// 
			this.FactoryInstall.Location = new System.Drawing.Point(104, 104);
			this.FactoryInstall.Name = "FactoryInstall";
			this.FactoryInstall.Size = new System.Drawing.Size(72, 48);
			this.FactoryInstall.TabIndex = 12;
			this.FactoryInstall.Text = "Factory Install";
			this.FactoryInstall.Click += new System.EventHandler(this.FactoryInstall_Click);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.EditCertsButton);
			this.groupBox9.Controls.Add(this.InstallCertificatesButton);
			this.groupBox9.Location = new System.Drawing.Point(16, 24);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(168, 64);
			this.groupBox9.TabIndex = 11;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Test Certificates";
			// 
			// EditCertsButton
			// 
			this.EditCertsButton.Location = new System.Drawing.Point(88, 24);
			this.EditCertsButton.Name = "EditCertsButton";
			this.EditCertsButton.Size = new System.Drawing.Size(64, 24);
			this.EditCertsButton.TabIndex = 10;
			this.EditCertsButton.Text = "Edit";
			this.EditCertsButton.Click += new System.EventHandler(this.EditCertsButton_Click);
			// 
			// InstallCertificatesButton
			// 
			this.InstallCertificatesButton.Location = new System.Drawing.Point(16, 24);
			this.InstallCertificatesButton.Name = "InstallCertificatesButton";
			this.InstallCertificatesButton.Size = new System.Drawing.Size(64, 24);
			this.InstallCertificatesButton.TabIndex = 10;
			this.InstallCertificatesButton.Text = "Install";
			this.InstallCertificatesButton.Click += new System.EventHandler(this.InstallCertificatesButton_Click);
			// 
			// LocaleString
			// 
			this.LocaleString.AcceptsTab = true;
			this.LocaleString.Location = new System.Drawing.Point(453, 178);
			this.LocaleString.Name = "LocaleString";
			this.LocaleString.Size = new System.Drawing.Size(96, 20);
			this.LocaleString.TabIndex = 44;
			this.LocaleString.Text = "enu";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(461, 162);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 16);
			this.label9.TabIndex = 45;
			this.label9.Text = "Locale String:";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.UseCertificateFeaturesChkBox);
			this.groupBox4.Controls.Add(this.TestProductFeaturesBtn);
			this.groupBox4.Location = new System.Drawing.Point(752, 816);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(320, 69);
			this.groupBox4.TabIndex = 47;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Product Features";
			// 
			// UseCertificateFeaturesChkBox
			// 
			this.UseCertificateFeaturesChkBox.Location = new System.Drawing.Point(168, 22);
			this.UseCertificateFeaturesChkBox.Name = "UseCertificateFeaturesChkBox";
			this.UseCertificateFeaturesChkBox.Size = new System.Drawing.Size(144, 24);
			this.UseCertificateFeaturesChkBox.TabIndex = 1;
			this.UseCertificateFeaturesChkBox.Text = "Use CertificateFeatures";
			// 
			// TestProductFeaturesBtn
			// 
			this.TestProductFeaturesBtn.Location = new System.Drawing.Point(16, 22);
			this.TestProductFeaturesBtn.Name = "TestProductFeaturesBtn";
			this.TestProductFeaturesBtn.Size = new System.Drawing.Size(136, 32);
			this.TestProductFeaturesBtn.TabIndex = 0;
			this.TestProductFeaturesBtn.Text = "Test Product Features";
			this.TestProductFeaturesBtn.Click += new System.EventHandler(this.TestProductFeaturesBtn_Click);
			// 
			// VectorLocationText
			// 
			this.VectorLocationText.Location = new System.Drawing.Point(453, 122);
			this.VectorLocationText.Multiline = true;
			this.VectorLocationText.Name = "VectorLocationText";
			this.VectorLocationText.Size = new System.Drawing.Size(200, 32);
			this.VectorLocationText.TabIndex = 48;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(461, 106);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 16);
			this.label10.TabIndex = 49;
			this.label10.Text = "Vector Location:";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.DaySinceDisplay);
			this.groupBox5.Controls.Add(this.label17);
			this.groupBox5.Controls.Add(this.InstallDateDisplay);
			this.groupBox5.Controls.Add(this.label16);
			this.groupBox5.Controls.Add(this.MACDisplay);
			this.groupBox5.Controls.Add(this.label11);
			this.groupBox5.Controls.Add(this.VolumeSerialNumberDisplay);
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Controls.Add(this.DSTDisplay);
			this.groupBox5.Controls.Add(this.label13);
			this.groupBox5.Controls.Add(this.GenerateIVRReturnCode);
			this.groupBox5.Location = new System.Drawing.Point(736, 16);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(336, 240);
			this.groupBox5.TabIndex = 50;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Fingerprint and IVR";
			// 
			// DaySinceDisplay
			// 
			this.DaySinceDisplay.Location = new System.Drawing.Point(184, 160);
			this.DaySinceDisplay.Name = "DaySinceDisplay";
			this.DaySinceDisplay.ReadOnly = true;
			this.DaySinceDisplay.Size = new System.Drawing.Size(136, 20);
			this.DaySinceDisplay.TabIndex = 56;
			this.DaySinceDisplay.TabStop = false;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(184, 144);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(64, 16);
			this.label17.TabIndex = 57;
			this.label17.Text = "Days Since";
			// 
			// InstallDateDisplay
			// 
			this.InstallDateDisplay.Location = new System.Drawing.Point(16, 160);
			this.InstallDateDisplay.Name = "InstallDateDisplay";
			this.InstallDateDisplay.ReadOnly = true;
			this.InstallDateDisplay.Size = new System.Drawing.Size(136, 20);
			this.InstallDateDisplay.TabIndex = 54;
			this.InstallDateDisplay.TabStop = false;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(16, 144);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(64, 16);
			this.label16.TabIndex = 55;
			this.label16.Text = "Install Date";
			// 
			// MACDisplay
			// 
			this.MACDisplay.CausesValidation = false;
			this.MACDisplay.Location = new System.Drawing.Point(16, 40);
			this.MACDisplay.Name = "MACDisplay";
			this.MACDisplay.ReadOnly = true;
			this.MACDisplay.Size = new System.Drawing.Size(304, 20);
			this.MACDisplay.TabIndex = 46;
			this.MACDisplay.TabStop = false;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(96, 16);
			this.label11.TabIndex = 47;
			this.label11.Text = "MAC";
			// 
			// VolumeSerialNumberDisplay
			// 
			this.VolumeSerialNumberDisplay.Location = new System.Drawing.Point(16, 80);
			this.VolumeSerialNumberDisplay.Name = "VolumeSerialNumberDisplay";
			this.VolumeSerialNumberDisplay.ReadOnly = true;
			this.VolumeSerialNumberDisplay.Size = new System.Drawing.Size(304, 20);
			this.VolumeSerialNumberDisplay.TabIndex = 46;
			this.VolumeSerialNumberDisplay.TabStop = false;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(16, 64);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(128, 16);
			this.label12.TabIndex = 47;
			this.label12.Text = "Volume Serial Number";
			// 
			// DSTDisplay
			// 
			this.DSTDisplay.Location = new System.Drawing.Point(16, 120);
			this.DSTDisplay.Name = "DSTDisplay";
			this.DSTDisplay.ReadOnly = true;
			this.DSTDisplay.Size = new System.Drawing.Size(304, 20);
			this.DSTDisplay.TabIndex = 46;
			this.DSTDisplay.TabStop = false;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 104);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(96, 16);
			this.label13.TabIndex = 47;
			this.label13.Text = "DST";
			// 
			// GenerateIVRReturnCode
			// 
			this.GenerateIVRReturnCode.Location = new System.Drawing.Point(56, 192);
			this.GenerateIVRReturnCode.Name = "GenerateIVRReturnCode";
			this.GenerateIVRReturnCode.Size = new System.Drawing.Size(216, 32);
			this.GenerateIVRReturnCode.TabIndex = 52;
			this.GenerateIVRReturnCode.Text = "Generate CD and IVR Test Keys";
			this.GenerateIVRReturnCode.Click += new System.EventHandler(this.GenerateIVRReturnCode_Click);
			// 
			// IVRHexCodeDisplay
			// 
			this.IVRHexCodeDisplay.Location = new System.Drawing.Point(877, 775);
			this.IVRHexCodeDisplay.Name = "IVRHexCodeDisplay";
			this.IVRHexCodeDisplay.ReadOnly = true;
			this.IVRHexCodeDisplay.Size = new System.Drawing.Size(192, 20);
			this.IVRHexCodeDisplay.TabIndex = 53;
			this.IVRHexCodeDisplay.TabStop = false;
			// 
			// IVRSubmissionCodeDisplay
			// 
			this.IVRSubmissionCodeDisplay.Location = new System.Drawing.Point(765, 791);
			this.IVRSubmissionCodeDisplay.Name = "IVRSubmissionCodeDisplay";
			this.IVRSubmissionCodeDisplay.ReadOnly = true;
			this.IVRSubmissionCodeDisplay.Size = new System.Drawing.Size(304, 20);
			this.IVRSubmissionCodeDisplay.TabIndex = 48;
			this.IVRSubmissionCodeDisplay.TabStop = false;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(765, 775);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(128, 16);
			this.label15.TabIndex = 49;
			this.label15.Text = "IVR Submission Code";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(32, 776);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(136, 16);
			this.label14.TabIndex = 47;
			this.label14.Text = "Enter IVR Return Code";
			// 
			// IVRText1
			// 
			this.IVRText1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.IVRText1.Location = new System.Drawing.Point(24, 800);
			this.IVRText1.Name = "IVRText1";
			this.IVRText1.Size = new System.Drawing.Size(64, 20);
			this.IVRText1.TabIndex = 46;
			this.IVRText1.TextChanged += new System.EventHandler(this.IVRText1_TextChanged);
			// 
			// IVRText3
			// 
			this.IVRText3.Location = new System.Drawing.Point(152, 800);
			this.IVRText3.Name = "IVRText3";
			this.IVRText3.Size = new System.Drawing.Size(64, 20);
			this.IVRText3.TabIndex = 49;
			this.IVRText3.TextChanged += new System.EventHandler(this.IVRText3_TextChanged);
			// 
			// IVRText5
			// 
			this.IVRText5.Location = new System.Drawing.Point(280, 800);
			this.IVRText5.Name = "IVRText5";
			this.IVRText5.Size = new System.Drawing.Size(64, 20);
			this.IVRText5.TabIndex = 51;
			this.IVRText5.TextChanged += new System.EventHandler(this.IVRText5_TextChanged);
			// 
			// IVRText2
			// 
			this.IVRText2.Location = new System.Drawing.Point(88, 800);
			this.IVRText2.Name = "IVRText2";
			this.IVRText2.Size = new System.Drawing.Size(64, 20);
			this.IVRText2.TabIndex = 48;
			this.IVRText2.TextChanged += new System.EventHandler(this.IVRText2_TextChanged);
			// 
			// IVRText4
			// 
			this.IVRText4.Location = new System.Drawing.Point(216, 800);
			this.IVRText4.Name = "IVRText4";
			this.IVRText4.Size = new System.Drawing.Size(64, 20);
			this.IVRText4.TabIndex = 50;
			this.IVRText4.TextChanged += new System.EventHandler(this.IVRText4_TextChanged);
			// 
			// CheckActivationCodeBtn
			// 
			this.CheckActivationCodeBtn.Location = new System.Drawing.Point(72, 816);
			this.CheckActivationCodeBtn.Name = "CheckActivationCodeBtn";
			this.CheckActivationCodeBtn.Size = new System.Drawing.Size(216, 32);
			this.CheckActivationCodeBtn.TabIndex = 52;
			this.CheckActivationCodeBtn.Text = "Check Activation Code";
			this.CheckActivationCodeBtn.Click += new System.EventHandler(this.CheckActivationCodeBtn_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.GetCDKeyBtn);
			this.groupBox6.Controls.Add(this.GetSuiteGUIDAndSuiteCDKeyBtn);
			this.groupBox6.Controls.Add(this.InvokeUpdateBtn);
			this.groupBox6.Controls.Add(this.BackgroundCheckBox);
			this.groupBox6.Location = new System.Drawing.Point(736, 408);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(336, 88);
			this.groupBox6.TabIndex = 51;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "CDKey Inspection and Update";
			// 
			// InvokeUpdateBtn
			// 
			this.InvokeUpdateBtn.Location = new System.Drawing.Point(192, 18);
			this.InvokeUpdateBtn.Name = "InvokeUpdateBtn";
			this.InvokeUpdateBtn.Size = new System.Drawing.Size(128, 32);
			this.InvokeUpdateBtn.TabIndex = 42;
			this.InvokeUpdateBtn.Text = "Invoke Update";
			this.InvokeUpdateBtn.Click += new System.EventHandler(this.InvokeUpdateBtn_Click);
			// 
			// BackgroundCheckBox
			// 
			this.BackgroundCheckBox.Location = new System.Drawing.Point(200, 64);
			this.BackgroundCheckBox.Name = "BackgroundCheckBox";
			this.BackgroundCheckBox.Size = new System.Drawing.Size(112, 16);
			this.BackgroundCheckBox.TabIndex = 30;
			this.BackgroundCheckBox.Text = "Background";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.ComputerIdentification);
			this.groupBox7.Controls.Add(this.ButtonTestMachineIDs);
			this.groupBox7.Location = new System.Drawing.Point(8, 504);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(456, 72);
			this.groupBox7.TabIndex = 53;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Computer Identification";
			// 
			// ComputerIdentification
			// 
			this.ComputerIdentification.Location = new System.Drawing.Point(16, 24);
			this.ComputerIdentification.Name = "ComputerIdentification";
			this.ComputerIdentification.Size = new System.Drawing.Size(192, 32);
			this.ComputerIdentification.TabIndex = 0;
			this.ComputerIdentification.Text = "Get Computer Identification Info";
			this.ComputerIdentification.Click += new System.EventHandler(this.ComputerIdentification_Click);
			// 
			// ButtonTestMachineIDs
			// 
			this.ButtonTestMachineIDs.Location = new System.Drawing.Point(240, 24);
			this.ButtonTestMachineIDs.Name = "ButtonTestMachineIDs";
			this.ButtonTestMachineIDs.Size = new System.Drawing.Size(192, 32);
			this.ButtonTestMachineIDs.TabIndex = 0;
			this.ButtonTestMachineIDs.Text = "Test Machine IDs";
			this.ButtonTestMachineIDs.Click += new System.EventHandler(this.ButtonTestMachineIDs_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.DecodeCDKeyButton);
			this.groupBox8.Controls.Add(this.DecodeIVRKeyButton);
			this.groupBox8.Controls.Add(this.KeyTextEntry);
			this.groupBox8.Location = new System.Drawing.Point(496, 504);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(576, 72);
			this.groupBox8.TabIndex = 51;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Decode CDKey or IVRKey";
			// 
			// DecodeCDKeyButton
			// 
			this.DecodeCDKeyButton.Location = new System.Drawing.Point(16, 24);
			this.DecodeCDKeyButton.Name = "DecodeCDKeyButton";
			this.DecodeCDKeyButton.Size = new System.Drawing.Size(96, 32);
			this.DecodeCDKeyButton.TabIndex = 42;
			this.DecodeCDKeyButton.Text = "Decode CDKey";
			this.DecodeCDKeyButton.Click += new System.EventHandler(this.DecodeCDKeyButton_Click);
			// 
			// DecodeIVRKeyButton
			// 
			this.DecodeIVRKeyButton.Location = new System.Drawing.Point(128, 24);
			this.DecodeIVRKeyButton.Name = "DecodeIVRKeyButton";
			this.DecodeIVRKeyButton.Size = new System.Drawing.Size(96, 32);
			this.DecodeIVRKeyButton.TabIndex = 42;
			this.DecodeIVRKeyButton.Text = "Decode IVRKey";
			this.DecodeIVRKeyButton.Click += new System.EventHandler(this.DecodeIVRKeyButton_Click);
			// 
			// KeyTextEntry
			// 
			this.KeyTextEntry.Location = new System.Drawing.Point(240, 32);
			this.KeyTextEntry.Name = "KeyTextEntry";
			this.KeyTextEntry.Size = new System.Drawing.Size(320, 20);
			this.KeyTextEntry.TabIndex = 13;
			// 
			// CertEditButton
			// 
			this.CertEditButton.Location = new System.Drawing.Point(160, 24);
			this.CertEditButton.Name = "CertEditButton";
			this.CertEditButton.Size = new System.Drawing.Size(128, 24);
			this.CertEditButton.TabIndex = 10;
			this.CertEditButton.Text = "Certificate Editor.exe";
			this.CertEditButton.Click += new System.EventHandler(this.CertEditButton_Click);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.CertEditButton);
			this.groupBox10.Controls.Add(this.TracingExeButton);
			this.groupBox10.Controls.Add(this.HelpPageButton);
			this.groupBox10.Controls.Add(this.PythonTestsButton);
			this.groupBox10.Controls.Add(this.HTMLTestPageButton);
			this.groupBox10.Location = new System.Drawing.Point(8, 624);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(1064, 64);
			this.groupBox10.TabIndex = 54;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Helpers";
			// 
			// TracingExeButton
			// 
			this.TracingExeButton.Location = new System.Drawing.Point(304, 24);
			this.TracingExeButton.Name = "TracingExeButton";
			this.TracingExeButton.Size = new System.Drawing.Size(128, 24);
			this.TracingExeButton.TabIndex = 10;
			this.TracingExeButton.Text = "Tracing.exe";
			this.TracingExeButton.Click += new System.EventHandler(this.TracingExeButton_Click);
			// 
			// HelpPageButton
			// 
			this.HelpPageButton.Location = new System.Drawing.Point(16, 24);
			this.HelpPageButton.Name = "HelpPageButton";
			this.HelpPageButton.Size = new System.Drawing.Size(128, 24);
			this.HelpPageButton.TabIndex = 10;
			this.HelpPageButton.Text = "Help Page";
			this.HelpPageButton.Click += new System.EventHandler(this.HelpPageButton_Click);
			// 
			// PythonTestsButton
			// 
			this.PythonTestsButton.Location = new System.Drawing.Point(592, 24);
			this.PythonTestsButton.Name = "PythonTestsButton";
			this.PythonTestsButton.Size = new System.Drawing.Size(128, 24);
			this.PythonTestsButton.TabIndex = 10;
			this.PythonTestsButton.Text = "Python Tests";
			this.PythonTestsButton.Click += new System.EventHandler(this.PythonTestsButton_Click);
			// 
			// HTMLTestPageButton
			// 
			this.HTMLTestPageButton.Location = new System.Drawing.Point(448, 24);
			this.HTMLTestPageButton.Name = "HTMLTestPageButton";
			this.HTMLTestPageButton.Size = new System.Drawing.Size(128, 24);
			this.HTMLTestPageButton.TabIndex = 10;
			this.HTMLTestPageButton.Text = "HTML Test Page";
			this.HTMLTestPageButton.Click += new System.EventHandler(this.HTMLTestPageButton_Click);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.GetLSID_Btn);
			this.groupBox11.Controls.Add(this.LSUID_Text);
			this.groupBox11.Controls.Add(this.label18);
			this.groupBox11.Location = new System.Drawing.Point(736, 272);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(336, 112);
			this.groupBox11.TabIndex = 51;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "LiveShare";
			// 
			// GetLSID_Btn
			// 
			this.GetLSID_Btn.Location = new System.Drawing.Point(16, 24);
			this.GetLSID_Btn.Name = "GetLSID_Btn";
			this.GetLSID_Btn.Size = new System.Drawing.Size(168, 32);
			this.GetLSID_Btn.TabIndex = 42;
			this.GetLSID_Btn.Text = "Get LiveShare ProfileID";
			this.GetLSID_Btn.Click += new System.EventHandler(this.GetLSID_Btn_Click);
			// 
			// LSUID_Text
			// 
			this.LSUID_Text.AcceptsTab = true;
			this.LSUID_Text.Location = new System.Drawing.Point(16, 80);
			this.LSUID_Text.Name = "LSUID_Text";
			this.LSUID_Text.Size = new System.Drawing.Size(304, 20);
			this.LSUID_Text.TabIndex = 44;
			this.LSUID_Text.Text = "TEST_LSUID_00001";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(16, 64);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(112, 16);
			this.label18.TabIndex = 45;
			this.label18.Text = "Enter Long User ID:";
			// 
			// IsRestrictedFeatureEnabled
			// 
			this.IsRestrictedFeatureEnabled.Location = new System.Drawing.Point(381, 39);
			this.IsRestrictedFeatureEnabled.Name = "IsRestrictedFeatureEnabled";
			this.IsRestrictedFeatureEnabled.Size = new System.Drawing.Size(97, 66);
			this.IsRestrictedFeatureEnabled.TabIndex = 55;
			this.IsRestrictedFeatureEnabled.Text = "Restricted API (app)";
			this.IsRestrictedFeatureEnabled.Click += new System.EventHandler(this.IsRestrictedFeatureEnabled_Click);
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.GetFeatureValue);
			this.groupBox12.Controls.Add(this.label19);
			this.groupBox12.Controls.Add(this.RestrictedFeature);
			this.groupBox12.Controls.Add(this.label8);
			this.groupBox12.Controls.Add(this.label5);
			this.groupBox12.Controls.Add(this.RestrictedApp);
			this.groupBox12.Controls.Add(this.IsRestrictedFeatureEnabled);
			this.groupBox12.Controls.Add(this.featureName);
			this.groupBox12.Controls.Add(this.FeatureEnabled);
			this.groupBox12.Location = new System.Drawing.Point(225, 376);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(505, 120);
			this.groupBox12.TabIndex = 56;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Feature enablement";
			// 
			// GetFeatureValue
			// 
			this.GetFeatureValue.Location = new System.Drawing.Point(132, 19);
			this.GetFeatureValue.Name = "GetFeatureValue";
			this.GetFeatureValue.Size = new System.Drawing.Size(103, 32);
			this.GetFeatureValue.TabIndex = 60;
			this.GetFeatureValue.Text = "GetFeatureValue";
			this.GetFeatureValue.Click += new System.EventHandler(this.GetFeatureValue_Click);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(253, 66);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(122, 16);
			this.label19.TabIndex = 59;
			this.label19.Text = "Restricted Feature";
			// 
			// RestrictedFeature
			// 
			this.RestrictedFeature.Location = new System.Drawing.Point(254, 86);
			this.RestrictedFeature.Name = "RestrictedFeature";
			this.RestrictedFeature.Size = new System.Drawing.Size(103, 20);
			this.RestrictedFeature.TabIndex = 58;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(253, 19);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(96, 16);
			this.label8.TabIndex = 57;
			this.label8.Text = "Restricted App";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(14, 69);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 16);
			this.label5.TabIndex = 46;
			this.label5.Text = "Feature Name";
			// 
			// RestrictedApp
			// 
			this.RestrictedApp.Location = new System.Drawing.Point(254, 39);
			this.RestrictedApp.Name = "RestrictedApp";
			this.RestrictedApp.Size = new System.Drawing.Size(103, 20);
			this.RestrictedApp.TabIndex = 56;
			// 
			// GetUserLangBtn
			// 
			this.GetUserLangBtn.Location = new System.Drawing.Point(557, 176);
			this.GetUserLangBtn.Name = "GetUserLangBtn";
			this.GetUserLangBtn.Size = new System.Drawing.Size(96, 24);
			this.GetUserLangBtn.TabIndex = 57;
			this.GetUserLangBtn.Text = "GetUserLang";
			this.GetUserLangBtn.Click += new System.EventHandler(this.GetUserLangBtn_Click);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.ButtonGetLocalGUIDs);
			this.groupBox13.Location = new System.Drawing.Point(8, 694);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(1064, 55);
			this.groupBox13.TabIndex = 58;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "More Test";
			// 
			// ButtonGetLocalGUIDs
			// 
			this.ButtonGetLocalGUIDs.Location = new System.Drawing.Point(16, 19);
			this.ButtonGetLocalGUIDs.Name = "ButtonGetLocalGUIDs";
			this.ButtonGetLocalGUIDs.Size = new System.Drawing.Size(128, 24);
			this.ButtonGetLocalGUIDs.TabIndex = 59;
			this.ButtonGetLocalGUIDs.Text = "GetLocalGUIDs";
			this.ButtonGetLocalGUIDs.Click += new System.EventHandler(this.ButtonGetLocalGUIDs_Click);
			// 
			// ActivationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(227, 87);
			this.Controls.Add(this.groupBox13);
			this.Controls.Add(this.DeleteLicenseDatBtn);
			this.Controls.Add(this.GetUserLangBtn);
			this.Controls.Add(this.groupBox10);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.VectorLocationText);
			this.Controls.Add(this.LocaleString);
			this.Controls.Add(this.cdkey);
			this.Controls.Add(this.SerialNumber);
			this.Controls.Add(this.oldCdKey);
			this.Controls.Add(this.newCDkey);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.StatusMsg);
			this.Controls.Add(this.ID_DONE);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ProductActivate);
			this.Controls.Add(this.ExportLicenseDat);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.RegistrationUpdate);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.ExportCacheBtn);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.DeactivateBtn);
			this.Controls.Add(this.IVRText2);
			this.Controls.Add(this.IVRText3);
			this.Controls.Add(this.IVRText4);
			this.Controls.Add(this.IVRText5);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.IVRText1);
			this.Controls.Add(this.CheckActivationCodeBtn);
			this.Controls.Add(this.IVRHexCodeDisplay);
			this.Controls.Add(this.IVRSubmissionCodeDisplay);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.groupBox11);
			this.Controls.Add(this.groupBox12);
			this.MaximumSize = new System.Drawing.Size(235, 121);
			this.MinimumSize = new System.Drawing.Size(235, 121);
			this.Name = "ActivationForm";
			this.Text = "ActivationForm";
			this.Load += new System.EventHandler(this.ActivationForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ID_DONE_Click(object sender, System.EventArgs e)
		{
			// Entries are saved before closing. Closing the window any other way skips
			// StashEntries, so those edits are lost.
			StashEntries();
			Close();
		}


		private void ExportCacheBtn_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.Export(Zentrix.Library.CacheDat));
		}


		/// <summary>
		/// This handler and the other four IVRText handlers are empty. Typed parts are only used
		/// when Check Activation Code is pressed.
		/// </summary>
		private void IVRText1_TextChanged(object sender, System.EventArgs e)
		{
					
		}


		private void IVRText2_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void IVRText3_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void IVRText4_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void IVRText5_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Returns -2 when the box is empty, and then nameStr is not assigned. Returns -1 when the
		/// text is longer than two characters, and otherwise the atoi value of the text. For
		/// example, "12" gives 12, "abc" gives -1, and "x" gives 0 from atoi.
		/// </summary>
		public unsafe int GetValletraComponentID(std.ba* nameStr )
		{
			int valletraID = -2;
			if ( ValletraEnum.Text.Length > 0 )
			{
				// std_ba_assign_from_char_x takes an ANSI char pointer, so the text is first put
				// into unmanaged memory. That memory is freed right after the assignment.
				IntPtr tmp = Marshal.StringToHGlobalAnsi(ValletraEnum.Text);
				Module1.std_ba_assign_from_char_x(nameStr, (sbyte*)tmp.ToPointer());
				Marshal.FreeHGlobal(tmp);

				// Measures the stored text in bytes. Only one- or two-character entries reach
				// atoi.
				if ( Module1.std_ba_size(nameStr) > 2 )
				{
					valletraID = -1;
				}
				else
				{
					valletraID = Module1.atoi(Module1.std_ba_cstr(nameStr));
				}
			}

			return valletraID;
		}


		private void ActivationForm_Load(object sender, System.EventArgs e)
		{
			// Puts back what StashEntries saved; with no stash yet the form keeps its defaults.
			if ( !File.Exists(StashFile) )
			{
				// No stash file exists yet, so the designer defaults stay.
				return;
			}
			foreach ( string line in File.ReadAllLines(StashFile) )
			{
				// Each line must hold an '=' because Substring needs a non-negative index.
				// StashEntries writes one per control. Control names contain no '=', and escaped
				// values contain none either, so the first '=' is always the separator.
				int split = line.IndexOf('=');
				// Searches nested group boxes too. A name that no longer exists finds nothing and
				// is skipped.
				Control[] found = Controls.Find(line.Substring(0, split), true);
				string value = Uri.UnescapeDataString(line.Substring(split + 1));
				// Setting Checked raises CheckedChanged when the value differs. A restored Force
				// Offline or Use DEV Server tick therefore calls SetOffline or SetDevServer during
				// load.
				if ( found.Length > 0 && found[0] is CheckBox )
				{
					((CheckBox)found[0]).Checked = bool.Parse(value);
				}
				else if ( found.Length > 0 )
				{
					found[0].Text = value;
				}
			}
		}


		/// <summary>
		/// Saves the text of every entry box and the state of every option check box, one
		/// name=value line each, for ActivationForm_Load to put back on the next start.
		/// </summary>
		private void StashEntries()
		{
			var lines = new System.Collections.Generic.List<string>();
			foreach ( Control control in EntryControls(this) )
			{
				string value = control is CheckBox ? ((CheckBox)control).Checked.ToString() : control.Text;
				// Escaping keeps each value on one line and free of '='. This matters for the
				// multiline VectorLocationText box.
				lines.Add(control.Name + "=" + Uri.EscapeDataString(value));
			}
			// Creates the library folder if it is missing, so the write cannot fail for that
			// reason.
			Directory.CreateDirectory(Zentrix.Library.Folder);
			File.WriteAllLines(StashFile, lines);
		}


		private static string StashFile
		{
			get { return Path.Combine(Zentrix.Library.Folder, "entries.dat"); }
		}


		/// <summary>
		/// Walks the control tree depth first, yielding a parent before its children. Editable text
		/// boxes and every check box are yielded; read-only displays are left out.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Control> EntryControls(Control parent)
		{
			foreach ( Control control in parent.Controls )
			{
				if ( control is CheckBox || ( control is TextBox && !((TextBox)control).ReadOnly ) )
				{
					yield return control;
				}
				foreach ( Control child in EntryControls(control) )
				{
					yield return child;
				}
			}
		}


		/// <summary>
		/// Shows an answer in the status label; a fixed string is NUL-terminated, as
		/// SetStatusMessage needs.
		/// </summary>
		private unsafe void ShowStatus(string answer)
		{
			// Pinning stops the garbage collector from moving the string while SetStatusMessage
			// reads it through the raw pointer.
			fixed ( char* msg = answer )
			{
				SetStatusMessage(msg);
			}
		}


		/// <summary>
		/// A request to the activation server, with the options of the form that travel with it.
		/// </summary>
		private Zentrix.Request ServerRequest(string kind, string name)
		{
			// Builds the request from the current field values. Later edits to the form do not
			// change a request that has already been built.
			return new Zentrix.Request
			{
				Kind = kind,
				Name = name,
				CDKey = cdkey.Text,
				Locale = LocaleString.Text,
				VectorLocation = VectorLocationText.Text,
				ShowAlways = ShowAlways.Checked,
				HomeUtils = UseHomeUtilsCheckBox.Checked,
				NoCache = NoCacheCheckBox.Checked
			};
		}


		/// <summary>
		/// Opens a file with the system's opener, starts it when it is a program, or runs it with
		/// the interpreter given, and says which, or why not.
		/// </summary>
		private static string Start(string file, string interpreter = null)
		{
			if ( !File.Exists(file) )
			{
				// A missing file is reported as status text instead of raising an exception.
				return file + " not found";
			}
			try
			{
				if ( interpreter == null )
				{
					Process.Start(file);
				}
				else
				{
					// The path is quoted so the interpreter receives it as one argument even if
					// the folder name contains spaces.
					Process.Start(interpreter, "\"" + file + "\"");
				}
				// Trim drops the leading space when no interpreter is given: null + " " + file
				// gives " file". The status then reads "Started C:\...\Tracing.exe" or "Started
				// python C:\...\PythonTests.py".
				return "Started " + ( interpreter + " " + file ).Trim();
			}
			catch ( Exception ex )
			{
				// Any failure to launch becomes status text, and the form stays usable.
				return "Could not start " + file + ": " + ex.Message;
			}
		}


		/// <summary>
		/// A file in the program's folder.
		/// </summary>
		private static string ProgramFile(string name)
		{
			// BaseDirectory is the folder the program was loaded from, so helper files are found
			// whatever the current directory is.
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
		}


		/// <summary>
		/// Asks for a Valletra permission for the ID that GetValletraComponentID reads.
		/// </summary>
		private unsafe void ValletraPermission(string permission)
		{
			std.ba name = new std.ba();
			// Fills name from the ValletraEnum box, and the -2, -1 or numeric ID is passed on
			// together with that text.
			int id = GetValletraComponentID(&name);
			ShowStatus(Zentrix.Library.ValletraPermission(permission, id, new string(Module1.std_ba_cstr(&name))));
		}


		private void ResetButton_Click(object sender, System.EventArgs e)
		{
			string answer = Zentrix.Library.Reset();
			ShowStatus(answer);
			// The reset answer also appears in a modal box titled with the button's text, so it
			// must be dismissed before work continues.
			MessageBox.Show(this, answer, ResetButton.Text);
		}


		private void ExportLicenseDat_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.Export(Zentrix.Library.LicenseDat));
		}


		private void DeleteLicenseDatBtn_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.DeleteLicense());
		}


		private void activate_Click(object sender, System.EventArgs e)
		{
			// A product activation request that uses the product name box.
			ShowStatus(Zentrix.Library.Send(ServerRequest("Product activation", SerialNumber.Text)));
		}


		private void RegistrationUpdate_Click(object sender, System.EventArgs e)
		{
			// Sends the product name together with the old and new CD keys. The cdkey box is not
			// used here.
			ShowStatus(Zentrix.Library.UpdateRegistration(SerialNumber.Text, oldCdKey.Text, newCDkey.Text));
		}


		private void RegistrationStatus_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.RegistrationStatus(SerialNumber.Text));
		}


		private void Register_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.Register(SerialNumber.Text, cdkey.Text));
		}


		private void ComponentActivate_Click(object sender, System.EventArgs e)
		{
			// The same request shape as product activation, but named by the component box.
			ShowStatus(Zentrix.Library.Send(ServerRequest("Component activation", ComponentName.Text)));
		}


		private void IsFeatureEnabled_Click(object sender, System.EventArgs e)
		{
			// Passes no app name and false. GetFeatureValue passes true instead, and the
			// restricted check passes an app name.
			ShowStatus(Zentrix.Library.Feature(SerialNumber.Text, null, featureName.Text, false));
		}


		private void OfflineCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Also fires during load when the stash restores a different state.
			ShowStatus(Zentrix.Library.SetOffline(OfflineCheckBox.Checked));
		}


		private void ProcessCertificates_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.ProcessCertificates());
		}


		private void IncrementUsageBtn_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.IncrementUsage(SerialNumber.Text));
		}


		private void ValletraUseCodecPermissionBtn_Click(object sender, System.EventArgs e)
		{
			ValletraPermission("UseCodecPermission");
		}


		private void ValletraLaunchPermissionBtn_Click(object sender, System.EventArgs e)
		{
			ValletraPermission("LaunchPermission");
		}


		private void IsActivatedBtn_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.IsActivated(SerialNumber.Text));
		}


		private void UseDevServerCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Also fires during load when the stash restores a different state.
			ShowStatus(Zentrix.Library.SetDevServer(UseDevServerCheckBox.Checked));
		}


		private void ActivationDetailsBtn_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.ActivationDetails(SerialNumber.Text));
		}


		private void DeactivateBtn_Click(object sender, System.EventArgs e)
		{
			// Deactivation goes through the same request path as activation.
			ShowStatus(Zentrix.Library.Send(ServerRequest("Deactivation", SerialNumber.Text)));
		}


		private void GetCDKeyBtn_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.CDKeyContents(SerialNumber.Text));
		}


		private void GetSuiteGUIDAndSuiteCDKeyBtn_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.SuiteGUIDAndCDKey(SerialNumber.Text));
		}


		private void FactoryInstall_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.FactoryInstall());
		}


		private void EditCertsButton_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Start(Zentrix.Library.InstalledCertificate));
		}


		private void InstallCertificatesButton_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.InstallTestCertificate());
		}


		private void TestProductFeaturesBtn_Click(object sender, System.EventArgs e)
		{
			// The check box value is passed along as the last argument.
			ShowStatus(Zentrix.Library.ProductFeatures(SerialNumber.Text, UseCertificateFeaturesChkBox.Checked));
		}


		private void GenerateIVRReturnCode_Click(object sender, System.EventArgs e)
		{
			// Fills the read-only fingerprint and IVR boxes. Because they are read-only, these
			// values are not stashed.
			Zentrix.Fingerprint print = Zentrix.Library.TakeFingerprint(ServerRequest("Test keys", SerialNumber.Text));
			MACDisplay.Text = print.MAC;
			VolumeSerialNumberDisplay.Text = print.VolumeSerial;
			DSTDisplay.Text = print.DST;
			InstallDateDisplay.Text = print.InstallDate;
			DaySinceDisplay.Text = print.DaysSince;
			IVRHexCodeDisplay.Text = print.IVRHexCode;
			IVRSubmissionCodeDisplay.Text = print.IVRSubmissionCode;
			ShowStatus(print.Answer);
		}


		private void CheckActivationCodeBtn_Click(object sender, System.EventArgs e)
		{
			// The five parts are passed in box order, from 1 to 5.
			ShowStatus(Zentrix.Library.CheckActivationCode(IVRText1.Text, IVRText2.Text, IVRText3.Text, IVRText4.Text, IVRText5.Text));
		}


		private void InvokeUpdateBtn_Click(object sender, System.EventArgs e)
		{
			// The request is built on the UI thread before any branching. A background call
			// therefore uses the field values from the moment of the click.
			Zentrix.Request request = ServerRequest("Update", SerialNumber.Text);
			if ( !BackgroundCheckBox.Checked )
			{
				ShowStatus(Zentrix.Library.Send(request));
				return;
			}
			ShowStatus("Update for " + request.Name + " running in the background");
			System.Threading.ThreadPool.QueueUserWorkItem(state =>
			{
				string answer = Zentrix.Library.Send(request);
				// Status is written through BeginInvoke because controls must be updated on the
				// thread that created them. If several background updates overlap, the last one to
				// finish leaves its answer showing.
				BeginInvoke(new Action(() => ShowStatus(answer)));
			});
		}


		private void ComputerIdentification_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.ComputerIdentification());
		}


		private void ButtonTestMachineIDs_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.TestMachineIDs());
		}


		private void DecodeCDKeyButton_Click(object sender, System.EventArgs e)
		{
			// Both decode buttons read the same KeyTextEntry box and differ only in the kind
			// string.
			ShowStatus(Zentrix.Library.Decode("CD key", KeyTextEntry.Text));
		}


		private void DecodeIVRKeyButton_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Zentrix.Library.Decode("IVR key", KeyTextEntry.Text));
		}


		private void CertEditButton_Click(object sender, System.EventArgs e)
		{
			// The helper buttons launch files from the program folder through Start, and Start's
			// answer becomes the status.
			ShowStatus(Start(ProgramFile("Certificate Editor.exe")));
		}


		private void TracingExeButton_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Start(ProgramFile("Tracing.exe")));
		}


		private void HelpPageButton_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Start(ProgramFile("HelpPage.html")));
		}


		private void PythonTestsButton_Click(object sender, System.EventArgs e)
		{
			// Runs the script with whatever "python" resolves to on the path.
			ShowStatus(Start(ProgramFile("PythonTests.py"), "python"));
		}


		private void HTMLTestPageButton_Click(object sender, System.EventArgs e)
		{
			ShowStatus(Start(ProgramFile("TestPage.html")));
		}


		private void GetLSID_Btn_Click(object sender, System.EventArgs e)
		{
			// Sends the text of the long user ID box.
			ShowStatus(Zentrix.LiveShare.ProfileID(LSUID_Text.Text));
		}


		private void IsRestrictedFeatureEnabled_Click(object sender, System.EventArgs e)
		{
			// The only feature call that passes an app name.
			ShowStatus(Zentrix.Library.Feature(SerialNumber.Text, RestrictedApp.Text, RestrictedFeature.Text, false));
		}


		private void GetFeatureValue_Click(object sender, System.EventArgs e)
		{
			// Asks for the feature's value by passing true.
			ShowStatus(Zentrix.Library.Feature(SerialNumber.Text, null, featureName.Text, true));
		}


		private void GetUserLangBtn_Click(object sender, System.EventArgs e)
		{
			// The returned language replaces the locale box, so later server requests send it and
			// Done stashes it.
			LocaleString.Text = Zentrix.Library.UserLanguage();
			ShowStatus("User language: " + LocaleString.Text);
		}


		private void ButtonGetLocalGUIDs_Click(object sender, System.EventArgs e)
		{
			// The answer appears only in the status label.
			ShowStatus(Zentrix.Library.LocalGUIDs());
		}
	}
}
