/*
 * Starts the address-collecting window with its installation path set to the program folder; the
 * tests show that the log is written to that path.
 */
using System;
using System.Windows.Forms;

namespace PSTConverterWizard
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			MainWindow mainWindow = new MainWindow();
			mainWindow.strInstallationPath = Application.StartupPath;
			Application.Run(mainWindow);
		}
	}
}
