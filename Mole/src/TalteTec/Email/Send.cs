using System;
using System.IO;
using System.Net.Mail;
using System.Net;

namespace TalteTec.Email
{
    static class Send
    {
        /// <summary>
        /// Every address in ToField and every path in Filepath is used as given; a null array
        /// throws before anything is sent.
        /// </summary>
        public static void CreateMessageWithAttachment(
            string Server,
            string Username, 
            string Password,
            string[] ToField,
            string FromField,
            String Subject, 
            String Body,
            string[] Filepath)
            
        {
            // Create the message.
            using (
                MailMessage mail = new MailMessage() )
            {
                // create MailMessage object
                mail.From = new MailAddress(FromField);

                // Add the string, which represents the email subject.
                mail.Subject = Subject;

                // Add the string, which represents the email message body.
                mail.Body = Body;

                // add multiple recipients
                foreach (string s in ToField)
                {
                    // An address MailAddress cannot parse throws here, before any attachment is
                    // opened.
                    mail.To.Add(s);
                }

                // multiple or single attachment
                Attachment att;
                foreach (string s in Filepath)
                {
                    // Each file is attached with a generic binary content type, so the receiver is
                    // not told its real type.
                    att = new Attachment(s, "application/octet-stream"); // Stream does not support the required method
                    mail.Attachments.Add(att);
                }

                // Send the email.
                using( SmtpClient client = new SmtpClient(Server) )
                {
                    NetworkCredential basicCredential;

                    // Both catch blocks rethrow unchanged, so the caller sees the original
                    // exception and stack from either the credential setup or the send.
                    try
                    {
                        // create credentials using NetworkCredentials or SmtpCredentials
                        basicCredential = new NetworkCredential(Username, Password);

                        // use the NetworkCredential object as your mail client credentials
                        client.Credentials = basicCredential;

                        // A login goes only over an encrypted (STARTTLS) connection, so neither
                        // it nor the message travels in cleartext.
                        client.EnableSsl = !String.IsNullOrEmpty(Username);
                        
                        // send the email
                        try
                        {
                            // The message and its attachments are disposed by the enclosing using
                            // only after this send returns or throws.
                            client.Send(mail);
                        }
                        catch (Exception ex)
                        {
                            // Error in sending Email
                            throw;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Error Loading SMTP credentials
                        throw;
                    }
                }
            }
        }
    }
}
