// Stand-in for Aspose.Email's MapiMessage: only the members that PSTConverterWizard calls.
namespace Aspose.Email.Mapi
{
	public class MapiMessage
	{
		public string SenderEmailAddress { get; private set; }
		public string SenderName { get; private set; }
		public string Body { get; set; }

		public static MapiMessage FromMailMessage(MailMessage mailMessage)
		{
			return new MapiMessage
			{
				SenderEmailAddress = mailMessage.From.ToString(),
				SenderName = mailMessage.From.DisplayName,
				Body = mailMessage.Body
			};
		}
	}
}
