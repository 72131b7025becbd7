using System;
using System.Windows.Forms;

namespace PPView
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// Show the Splash screen for some time.
			if (!HelpStrings.SplashScreenEnabled.Equals("0"))
			{
				// Runs before the message loop starts, so the main window appears only after the
				// splash has been shown.
				SplashScreen.ShowSplash(500);
			}
			Application.Run(new PerfactPathView());
		}
	}
}
