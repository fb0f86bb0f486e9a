/*
 * Gives every test a form that is shown and fresh temporary folders. The constructor sets
 * ZENTRIX_DIR and the current directory, resets Library's static switches and opens the form.
 * Dispose undoes this in reverse. Tests run one at a time because the environment variable, the
 * current directory and those static fields are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestHarness.Tests
{
	/// <summary>
	/// Shows the real form, with the stand-in's folder and the current directory in fresh
	/// temporary folders.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		/// <summary>
		/// A new GUID per instance gives each test its own Root.
		/// </summary>
		protected readonly string Root = Path.Combine(Path.GetTempPath(), "harness-" + Guid.NewGuid().ToString("N"));
		protected readonly string ZentrixDir;
		protected readonly string WorkDir;
		protected ActivationForm Form;
		readonly string oldCurrent = Environment.CurrentDirectory;

		protected FormTest()
		{
			ZentrixDir = Path.Combine(Root, "zentrix");
			WorkDir = Path.Combine(Root, "work");
			Directory.CreateDirectory(ZentrixDir);
			Directory.CreateDirectory(WorkDir);
			Environment.SetEnvironmentVariable("ZENTRIX_DIR", ZentrixDir);
			Environment.CurrentDirectory = WorkDir;
			// Static fields outlive a test, so a switch left on by one test would otherwise carry
			// into the next.
			global::Zentrix.Library.Offline = false;
			global::Zentrix.Library.DevServer = false;
			Form = Open();
		}

		protected static ActivationForm Open()
		{
			var form = new ActivationForm();
			form.Show();
			return form;
		}

		protected T Get<T>(string name) where T : Control
		{
			// Single throws unless exactly one control has that name, so a misspelt name fails the
			// test.
			return (T)Form.Controls.Find(name, true).Single();
		}

		protected void Type(string box, string text)
		{
			Get<TextBox>(box).Text = text;
		}

		protected string Click(string button)
		{
			Get<Button>(button).PerformClick();
			// PerformClick runs the handler before returning, so the label already holds its
			// message.
			return Status;
		}

		protected void Check(string box, bool on)
		{
			Get<CheckBox>(box).Checked = on;
		}

		protected string Status
		{
			get { return Get<Label>("StatusMsg").Text; }
		}

		protected string Zentrix(string file)
		{
			return Path.Combine(ZentrixDir, file);
		}

		public void Dispose()
		{
			Form.Dispose();
			// The work folder stops being the current directory before Root is deleted
			// recursively.
			Environment.CurrentDirectory = oldCurrent;
			Directory.Delete(Root, true);
		}
	}
}
