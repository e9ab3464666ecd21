/*
 * Tests MainWindow's address collection from start to finish. Each test writes .eml files to a new
 * temporary folder and points strInstallationPath at it, so the log lands there too. Results are
 * read back from the read-only text box. The private fix method is reached through reflection.
 * Check boxes are looked up by their Name, so renaming a control breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ExtractorAdmin;
using PSTConverterWizard;
using Xunit;

namespace PSTConverterWizard.Tests
{
	public class MainWindowTests
	{
		private const string Headers = "From: Dora Smith <dora@example.com>\r\nTo: John Doe <john@example.com>\r\nCc: Ann Lee <ann@example.com>\r\n\r\n";

		/// <summary>
		/// A folder named by a new GUID keeps each run's messages and log apart from the others.
		/// </summary>
		private static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		}

		/// <summary>
		/// clearedBoxes holds control names. Each named box is unchecked before collecting, and
		/// every other box keeps its default checked state.
		/// </summary>
		private static string Collect(string message, params string[] clearedBoxes)
		{
			string folder = NewFolder();
			string file = Path.Combine(folder, "message.eml");
			File.WriteAllText(file, message);
			using (MainWindow window = new MainWindow { strInstallationPath = folder })
			{
				foreach (string box in clearedBoxes)
				{
					((CheckBox)window.Controls[box]).Checked = false;
				}
				window.CollectFromFiles(new[] { file });
				return window.Controls["textBoxAddresses"].Text;
			}
		}

		[Fact]
		public void ExtractEmailsGivesEachAddressOnceInOrder()
		{
			using (MainWindow window = new MainWindow())
			{
				// The trailing full stop is left off, and the repeated address is kept only where
				// it first appears.
				List<string> emails = window.ExtractEmails("From ann@example.com to bob@example.org, again ann@example.com.");
				Assert.Equal(new[] { "ann@example.com", "bob@example.org" }, emails);
			}
		}

		[Fact]
		public void FixTurnsTheNamedEntitiesIntoNumericReferences()
		{
			object[] text = { "&lt;p&gt;Fran&Ccedil;ois &amp; Espa&ntilde;a &ograve; http:\\\\x" };
			object[] sharpS = { "Stra&#223;e &amp; &Eacute;mile" };
			// fix takes its argument by reference, so Invoke writes the changed string back into
			// the object array; that is why text[0] and sharpS[0] are checked after the calls.
			MethodInfo fix = typeof(MainWindow).GetMethod("fix", BindingFlags.NonPublic | BindingFlags.Instance);
			using (MainWindow window = new MainWindow())
			{
				fix.Invoke(window, text);
				fix.Invoke(window, sharpS);
			}
			// &lt; becomes <, &gt; becomes a line break and &amp; becomes &. Accented names become
			// decimal code points (Ccedil 199, ntilde 241, ograve 242, Eacute 201), while an
			// existing numeric reference and the backslashes stay as they were.
			Assert.Equal("<p\r\nFran&#199;ois & Espa&#241;a &#242; http:\\\\x", text[0]);
			Assert.Equal("Stra&#223;e & &#201;mile", sharpS[0]);
		}

		[Fact]
		public void CollectFromFilesWritesEachAddressOnceAndLogsEveryFile()
		{
			string folder = NewFolder();
			string first = Path.Combine(folder, "first.eml");
			string missing = Path.Combine(folder, "missing.eml");
			string second = Path.Combine(folder, "second.eml");
			File.WriteAllText(first, Headers + "Please write to mark@example.com or dora@example.com.\r\n");
			File.WriteAllText(second, "From: John Doe <john@example.com>\r\nTo: Dora Smith <dora@example.com>, Bob Ray <bob@example.com>\r\nCc: Ann Lee <ann@example.com>\r\n\r\nHello.\r\n");
			using (MainWindow window = new MainWindow { strInstallationPath = folder })
			{
				// The missing file in the middle is logged and skipped, and the second file is
				// still read.
				window.CollectFromFiles(new[] { first, missing, second });
				// Header addresses carry the display name with its spaces removed, and body
				// addresses carry none. Addresses are listed in the order they are first seen: the
				// first file's sender, To, CC and then its body. That puts bob, the only new
				// address in the second file, last.
				Assert.Equal("dora@example.com,DoraSmith\r\njohn@example.com,JohnDoe\r\nann@example.com,AnnLee\r\nmark@example.com\r\nbob@example.com,BobRay\r\n", window.Controls["textBoxAddresses"].Text);
			}
			string log = File.ReadAllText(Path.Combine(folder, MainPSTWizard.PST_CONVERTER_WIZARD_LOG_FILE_NAME));
			Assert.Contains("Collected the addresses of " + first, log);
			Assert.Contains("Could not read " + missing + ": ", log);
			Assert.Contains("Collected the addresses of " + second, log);
		}

		[Fact]
		public void BodyAddressesAreTakenWithoutTheWordsAroundThem()
		{
			// The message has no address headers, so only the body addresses appear, one per line.
			Assert.Equal("dora@example.com\r\njohn@example.com\r\n", Collect("Subject: body\r\n\r\nPlease write to dora@example.com or john@example.com.\r\n"));
		}

		[Fact]
		public void ClearedBoxesLeaveTheirSectionsOut()
		{
			// Clearing the main box gives nothing even though the other boxes stay checked.
			// Clearing CC drops only ann.
			Assert.Equal("", Collect(Headers + "See mark@example.com.\r\n", "cb59f67865b9c2183572d2aa2efc72947"));
			Assert.Equal("dora@example.com,DoraSmith\r\njohn@example.com,JohnDoe\r\nmark@example.com\r\n", Collect(Headers + "See mark@example.com.\r\n", "cd89b95743dc8f7f10d898db868b1f5d3"));
		}
	}
}
