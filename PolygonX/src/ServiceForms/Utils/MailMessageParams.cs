/*
 * Sends a plain-text UTF-8 mail over SMTP and reports the outcome to the caller. MailMessageParams
 * carries the recipient, subject and body in, and SendMail writes any failure reason back into its
 * ErrorMessage before returning false. Consts.Login serves as both the sender address and the SMTP
 * user name. The server is Consts.SMTPServerName on port 587 with SSL unless the POLYGONX_SMTP
 * variable overrides it. The returned bool is true only when the send task ran to completion.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;

namespace PolygonX.view.ServiceForms.Utils
{
    public static class Consts
    {
        public static string SMTPServerName = "smtp.yandex.com";
        public static string Login = "sender@vendor.example";
        public static string Password = "<SMTP_PASSWORD>";
        public static string SupportEMail = "support@vendor.example";
        public static string PollingEMail = "developer@vendor.example";
    }

    public class MailMessageParams
    {
        public string MailTo { get; private set; }
        public string Subject { get; private set; }
        public string Message { get; private set; }

        /// <summary>
        /// Left null by the constructor; SendMail sets it on failure so the caller can show the
        /// reason alongside the false result.
        /// </summary>
        public string ErrorMessage { get; set; }

        public MailMessageParams(string mailTo, string subject, string message)
        {
            MailTo = mailTo;
            Subject = subject;
            Message = message;
        }
    }

    public class MailMessageSend
    {
        public static async Task<bool> SendMail(MailMessageParams mailParams)
        {
            // Starts as a completed task so that the status check after the using blocks always
            // has a task to read.
            Task sendResult = Task.CompletedTask;

            using (var message = new MailMessage(Consts.Login, mailParams.MailTo))
            {
                message.Body = mailParams.Message;
                message.Subject = mailParams.Subject;
                message.BodyEncoding = Encoding.UTF8;

                using (var smtpClient = new SmtpClient())
                {
                    // With EnableSsl on port 587, SmtpClient upgrades the plain connection via
                    // STARTTLS. The environment variable POLYGONX_SMTP (host:port) sends the mail
                    // to another server instead, e.g. a local mail sink, without TLS.
                    string[] smtpSetting = (Environment.GetEnvironmentVariable("POLYGONX_SMTP") ?? string.Empty).Split(':');
                    // An unset variable splits into one empty element and keeps the defaults,
                    // while "localhost:2525" gives host localhost, port 2525 and no SSL. A value
                    // with more than one colon also falls back to the defaults, and a non-numeric
                    // port makes int.Parse throw outside the try.
                    bool smtpSet = smtpSetting.Length == 2;
                    smtpClient.Port = smtpSet ? int.Parse(smtpSetting[1]) : 587;
                    smtpClient.Host = smtpSet ? smtpSetting[0] : Consts.SMTPServerName;
                    smtpClient.EnableSsl = !smtpSet;
                    smtpClient.Timeout = 10000;
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(Consts.Login, Consts.Password);

                    try
                    {
                        sendResult = smtpClient.SendMailAsync(message);
                        await sendResult;
                    }
                    catch (Exception e)
                    {
                        // The inner exception's message is stored when there is one, otherwise the
                        // outer message; the using blocks still dispose the client and message on
                        // this return.
                        if (e.InnerException != null)
                        {
                            mailParams.ErrorMessage = e.InnerException.Message;
                        }
                        else
                        {
                            mailParams.ErrorMessage = e.Message;
                        }
                        return false;
                    }
                }
            }
            if (sendResult.Exception != null && sendResult.Exception.InnerException != null)
            {
                mailParams.ErrorMessage = sendResult.Exception.InnerException.Message;
            }
            else if (sendResult.Exception != null)
            {
                mailParams.ErrorMessage = sendResult.Exception.Message;
            }
            // Reached only when the await did not throw, so a completed send returns true.
            return sendResult.Status == TaskStatus.RanToCompletion;
        }

    }
}
