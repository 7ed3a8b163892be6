// Stand-in for Rebex.Mail (the paid Rebex mail library, not served): a mail message with only the
// members the project and its tests call. MIME writing is handed on to MimeKit.
using System;
using System.IO;
using MimeKit;

namespace Rebex.Mail
{
    /// <summary>Formats a message can be saved in.</summary>
    public enum MailFormat
    {
        Mime
    }

    /// <summary>A date and time of a mail message.</summary>
    public class MailDateTime
    {
        private readonly DateTimeOffset value;

        public MailDateTime(DateTimeOffset value)
        {
            this.value = value;
        }

        public DateTime LocalTime { get { return value.LocalDateTime; } }
    }

    /// <summary>An e-mail message.</summary>
    public class MailMessage
    {
        private readonly MimeMessage message = new MimeMessage();
        private readonly TextPart body = new TextPart("plain") { Text = "" };

        public MailMessage()
        {
            message.Body = body;
            ReceivedDate = new MailDateTime(DateTimeOffset.Now);
        }

        public string From
        {
            get { return message.From.ToString(); }
            set { message.From.Clear(); message.From.AddRange(InternetAddressList.Parse(value)); }
        }

        public string To
        {
            get { return message.To.ToString(); }
            set { message.To.Clear(); message.To.AddRange(InternetAddressList.Parse(value)); }
        }

        public string Subject
        {
            get { return message.Subject; }
            set { message.Subject = value; }
        }

        public string BodyText
        {
            get { return body.Text; }
            set { body.Text = value; }
        }

        /// <summary>When the message was received.</summary>
        public MailDateTime ReceivedDate { get; set; }

        /// <summary>Writes the whole message to the stream in the given format.</summary>
        public void Save(Stream output, MailFormat format)
        {
            message.WriteTo(output);
        }
    }
}
