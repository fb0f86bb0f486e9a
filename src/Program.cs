using System;
using System.Windows.Forms;

namespace TestHarness
{
	/// <summary>
	/// The start of the test harness: runs the activation form.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new ActivationForm());
		}
	}
}
