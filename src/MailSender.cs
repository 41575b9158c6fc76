/*
 * Sends an HTML email with optional file attachments over SMTP, using server settings read again
 * from the UI settings XML on every call. SendMail first calls LoadConfig, which fills the private
 * static properties. It then builds a MimeKit message whose recipients, subject, attachments and
 * body come from its arguments, and sends it through a MailKit SmtpClient with connect,
 * authenticate, send and disconnect calls. A failure while loading settings is rethrown as a new
 * Exception whose message is a Polish prefix followed by the inner message.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using MailKit.Net.Smtp;
using MimeKit;
using System.IO;

namespace zensatia
{
    public static class MailSender
    {
        /// <summary>
        /// Static connection settings that LoadConfig writes and SendMail reads; they keep the last
        /// loaded values between calls.
        /// </summary>
        private static string Serwer { get; set; }
        private static string User { get; set; }
        private static string Pass { get; set; }
        private static int Port { get; set; }
        private static string Adres { get; set; }
        private static bool SSL { get; set; }
        /// <summary>
        /// Deserializes the file at UstawieniaGlobalne.SciezkaUstawienUI and copies its mail fields
        /// into the static properties; FileMode.Open throws if the file is missing, and SendMail
        /// wraps that exception.
        /// </summary>
        private static void LoadConfig()
        {

            XmlSerializer serializer = new XmlSerializer(typeof(UstawieniaUI));
            using (FileStream fs = new FileStream(UstawieniaGlobalne.SciezkaUstawienUI, FileMode.Open))
            {
                UstawieniaUI deserializedUstawienia = (UstawieniaUI)serializer.Deserialize(fs);
                Serwer = deserializedUstawienia.MailSerwer;
                Adres = deserializedUstawienia.MailAdres;
                User = deserializedUstawienia.MailUzytkownik;
                Pass = deserializedUstawienia.MailHaslo;
                Port = deserializedUstawienia.MailPort;
                SSL = deserializedUstawienia.MailSSL;
            }
        }

        public static void SendMail(string email, string topic, string body, List<string> files = null)
        {
            try
            {
                // Reloading on every send means an edited settings file takes effect on the next
                // message without a restart.
                LoadConfig();
            }
            catch (Exception ex)
            {
                // The new exception carries only the inner exception's Message text after the
                // Polish prefix.
                throw new Exception("Wystąpił błąd podczas pobierania ustawień konfiguracji maila: " + ex.Message);
            }
            try
            {
                string[] mail = email.Split(',');
                if (mail.Length == 0)
                    throw new Exception("Nie wskazano żadnego maila odbiorcy");
                // Disposing the message and its parts closes the attached files' streams.
                using var wiadomosc = new MimeMessage();
                // The configured address is used as both the display name and the mailbox of the
                // sender.
                wiadomosc.From.Add(new MailboxAddress(Adres, Adres));
                foreach (string addr in mail)
                {
                    // Blank entries, such as one left by a trailing comma, add no recipient.
                    if (!string.IsNullOrWhiteSpace(addr))
                        wiadomosc.To.Add(new MailboxAddress(addr.Replace(" ", ""), addr.Replace(" ", "")));
                }
                wiadomosc.Subject = topic;
                // Attachments are added before the HTML part, so the text part ends up last in the
                // mixed multipart.
                using var bodyPart = new Multipart("mixed");
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        // Extensions are matched case-insensitively through ToLower, and any file
                        // that is not .xlsx, .pdf, .csv or .xml is left out without an error; a
                        // name can end in only one of these, so each file adds at most one part.
                        if (file.ToLower().EndsWith(".xlsx"))
                        {
                            // Each attachment opens its file stream here, and the file stays open
                            // until the message is disposed, after sending or on an error.
                            var attachment = new MimePart("application/vnd.ms-excel", "xlsx")
                            {
                                Content = new MimeContent(File.OpenRead(file), ContentEncoding.Default),
                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                ContentTransferEncoding = ContentEncoding.Base64,
                                FileName = Path.GetFileName(file)
                            };
                            bodyPart.Add(attachment);
                        }
                        if (file.ToLower().EndsWith(".pdf"))
                        {
                            var attachment = new MimePart("application/pdf", "pdf")
                            {
                                Content = new MimeContent(File.OpenRead(file), ContentEncoding.Default),
                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                ContentTransferEncoding = ContentEncoding.Base64,
                                FileName = Path.GetFileName(file)
                            };
                            bodyPart.Add(attachment);
                        }
                        if (file.ToLower().EndsWith(".csv"))
                        {
                            var attachment = new MimePart("text/csv", "csv")
                            {
                                Content = new MimeContent(File.OpenRead(file), ContentEncoding.Default),
                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                ContentTransferEncoding = ContentEncoding.Base64,
                                FileName = Path.GetFileName(file)
                            };
                            bodyPart.Add(attachment);
                        }
                        if (file.ToLower().EndsWith(".xml"))
                        {
                            var attachment = new MimePart("application/xml", "xml")
                            {
                                Content = new MimeContent(File.OpenRead(file), ContentEncoding.Default),
                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                ContentTransferEncoding = ContentEncoding.Base64,
                                FileName = Path.GetFileName(file)
                            };
                            bodyPart.Add(attachment);
                        }
                    }
                }
                // The body is sent as HTML as given, so callers pass markup, and plain text
                // containing angle brackets would be read as tags.
                var messageText = new TextPart("html")
                {
                    Text = body
                };
                bodyPart.Add(messageText);
                wiadomosc.Body = bodyPart;
                using (var smtp = new SmtpClient())
                {
                    // The SSL flag from the settings goes straight to Connect; Connect,
                    // Authenticate and Send must run in this order, and Disconnect(true) ends the
                    // session politely before the client is disposed.
                    smtp.Connect(Serwer, Port, SSL);
                    smtp.Authenticate(User, Pass);
                    smtp.Send(wiadomosc);
                    smtp.Disconnect(true);
                }
            }
            catch (Exception ex)
            {
                // Errors from building or sending, such as a missing attachment file, reach the
                // caller, and the using declarations still dispose the message, the multipart and
                // the client.
                throw ex;
            }
        }
    }
}
