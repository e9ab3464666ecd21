// Stand-in for Aspose.Email's MailAddress: only the members that PSTConverterWizard calls.
namespace Aspose.Email
{
	public class MailAddress
	{
		private readonly string address;

		public MailAddress(string address, string displayName)
		{
			this.address = address ?? "";
			DisplayName = displayName ?? "";
		}

		public string DisplayName { get; }

		public override string ToString()
		{
			return address;
		}
	}
}
