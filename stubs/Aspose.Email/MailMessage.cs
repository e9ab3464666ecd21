// Stand-in for Aspose.Email's MailMessage: only the members that PSTConverterWizard calls. The MIME
// parsing is handed to MimeKit.
using System.Collections.Generic;
using System.Linq;
using MimeKit;

namespace Aspose.Email
{
	public class MailMessage
	{
		public List<MailAddress> To { get; private set; }
		public List<MailAddress> CC { get; private set; }
		public List<MailAddress> Bcc { get; private set; }
		internal MailAddress From { get; private set; }
		internal string Body { get; private set; }

		public static MailMessage Load(string path)
		{
			MimeMessage message = MimeMessage.Load(path);
			MailboxAddress from = message.From.Mailboxes.FirstOrDefault();
			return new MailMessage
			{
				To = Addresses(message.To),
				CC = Addresses(message.Cc),
				Bcc = Addresses(message.Bcc),
				From = new MailAddress(from?.Address, from?.Name),
				Body = message.TextBody ?? message.HtmlBody ?? ""
			};
		}

		private static List<MailAddress> Addresses(InternetAddressList list)
		{
			return list.Mailboxes.Select(mailbox => new MailAddress(mailbox.Address, mailbox.Name)).ToList();
		}
	}
}
