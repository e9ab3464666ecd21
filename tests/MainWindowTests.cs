using System.Collections.Generic;
using PSTConverterWizard;
using Xunit;

namespace PSTConverterWizard.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void ExtractEmailsGivesEachAddressOnceInOrder()
		{
			using (MainWindow window = new MainWindow())
			{
				List<string> emails = window.ExtractEmails("From ann@example.com to bob@example.org, again ann@example.com.");
				Assert.Equal(new[] { "ann@example.com", "bob@example.org" }, emails);
			}
		}
	}
}
