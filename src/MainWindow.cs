using System;
using System.Windows.Forms;
using System.Security;
using Aspose.Email;
using Aspose.Email.Mapi;
namespace PSTConverterWizard
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		public string strInstallationPath = "";
		/// <summary>
		/// Shows the dialog with this form as owner and passes every chosen path to
		/// CollectFromFiles; a cancelled dialog does nothing.
		/// </summary>
		private void buttonOpen_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				CollectFromFiles(openFileDialog.FileNames);
			}
		}
		public void CollectFromFiles(string[] files)
		{
			foreach (string file in files)
			{
				// A load or conversion failure is logged and the loop moves on, so one bad file
				// never stops the rest.
				try
				{
					MailMessage mailMessage = MailMessage.Load(file);
					MapiMessage mapiMessage = MapiMessage.FromMailMessage(mailMessage);
					string body = mapiMessage.Body;
					// body goes by reference, then is assigned back so any change reaches
					// mapiMessage before addresses are collected.
					fix(ref body);
					mapiMessage.Body = body;
					textBoxAddresses.AppendText(CollectMessageAddresses(mapiMessage, mailMessage, file));
					addEntryInLogFile("Collected the addresses of " + file);
				}
				catch (Exception ex)
				{
					addEntryInLogFile("Could not read " + file + ": " + ex.Message);
				}
			}
		}
		private void addEntryInLogFile(string strText)
		{
			try
			{
				System.IO.StreamWriter outputFile;
				System.IO.FileStream fs = null;
				System.IO.FileInfo logFileInfo;
				string strLogPath;
				strLogPath = strInstallationPath + "\\" + ExtractorAdmin.MainPSTWizard.PST_CONVERTER_WIZARD_LOG_FILE_NAME;
				logFileInfo = new System.IO.FileInfo(strLogPath);
				// A missing log is created and an existing one appended to, so entries build up
				// across calls.
				if (logFileInfo.Exists == false)
				{
					fs = logFileInfo.Create();
				}
				else
				{
					fs = new System.IO.FileStream(strLogPath, System.IO.FileMode.Append);
				}
				outputFile = new System.IO.StreamWriter(fs);
				outputFile.WriteLine(strText);
				// Closing the writer flushes the line, and any IO error is swallowed so logging
				// never interrupts collection.
				outputFile.Close();
			}
			catch (Exception)
			{
			}
		}
	}
}
