/*
 * Holds SMTP settings and sends mail to the configured admin addresses. Each factory method
 * creates a new instance, stores it in a static field and returns it, with settings loaded from a
 * binary file, supplied directly or left null. SaveConfig writes the settings with
 * BinaryFormatter, and LoadInfo reads them back through a nested binder that accepts only
 * SystemEmailInfoEntity. The SendEmail overloads build a MailMessage and all end in one method,
 * which builds an SmtpClient from the settings, sets the sender, adds every comma-separated admin
 * address and sends.
 */
using System;
using System.Text;
using Communication.TOs;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.Mail;
using System.Net;
using AppcationExceptions;

namespace Communication.Supports
{
    public class EmailSupport
    {
        /// <summary>
        /// Holds the last instance a factory method created; each factory call replaces it.
        /// </summary>
        private static EmailSupport _Handle = null;
        private SystemEmailInfoEntity _EmailInfo = null;

        public SystemEmailInfoEntity EmailInfo
        {
            set { _EmailInfo = value; }
            get { return _EmailInfo; }
        }

        private EmailSupport()
        {            
        }
        /// <summary>
        /// LoadInfo catches its own errors and returns null, so a missing or unreadable file
        /// usually yields an instance whose EmailInfo is null, and a later send then fails at
        /// CreateSmtpClient.
        /// </summary>
        public static EmailSupport SystemEmailConfig(string filename)
        {
            try
            {
                _Handle = new EmailSupport();
                _Handle._EmailInfo = _Handle.LoadInfo(filename);
                return _Handle;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Leaves EmailInfo null, so the caller must assign settings before sending, or SendEmail
        /// throws CommonException.
        /// </summary>
        public static EmailSupport CreateNewEmailConfig()
        {
            _Handle = new EmailSupport();
            _Handle._EmailInfo = null;            
            return _Handle;
        }
        public static EmailSupport SystemEmailConfig(SystemEmailInfoEntity emailinfo)
        {
            _Handle = new EmailSupport();
            _Handle._EmailInfo = emailinfo;           
            return _Handle;
        }
        private SystemEmailInfoEntity LoadInfo(string filename)
        {                        
            try
            {
                // Any failure here, including a stream holding a type the binder rejects, is
                // caught and turns into null.
                Stream stream = File.Open(filename, FileMode.Open);
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new EmailInfoBinder();
                SystemEmailInfoEntity emailinfo = (SystemEmailInfoEntity)formatter.Deserialize(stream);
                stream.Close();
                return emailinfo;
            }
            catch
            {
                return null;
            }
            
        }
        public void SaveConfig(string filename)
        {
            // FileMode.Create truncates an existing file, so the previous settings are fully
            // replaced.
            Stream stream = File.Open(filename, FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, this._EmailInfo);
            stream.Close();
        }
        public void SaveConfig(string filename, SystemEmailInfoEntity emailinfo)
        {
            this._EmailInfo = emailinfo;
            this.SaveConfig(filename);
        }
        /// <summary>
        /// Keeps MailMessage's default encodings and a plain-text body; the three-argument overload
        /// sets UTF-8 and can mark the body as HTML.
        /// </summary>
        public void SendEmail(string Subject, string Body)
        {            
            MailMessage mail = new MailMessage();
            mail.Subject = Subject;
            mail.Body = Body;
            this.SendEmail(mail);
        }
        public void SendEmail(string Subject, string Body, bool isHtmlDoc)
        {
            MailMessage mail = new MailMessage();            
            mail.BodyEncoding = System.Text.Encoding.UTF8;            
            mail.SubjectEncoding = System.Text.Encoding.UTF8;            
            mail.IsBodyHtml = isHtmlDoc;
            mail.Subject = Subject;
            mail.Body = Body;                               
            this.SendEmail(mail);
        }
        /// <summary>
        /// Throws CommonException when there are no settings. A null AdminEmail throws
        /// NullReferenceException directly, because the split runs before the try. Inside the try,
        /// any failure surfaces as a CommonException with empty texts, for example the empty entry
        /// from an empty AdminEmail, which mail.To.Add rejects.
        /// </summary>
        public void SendEmail(MailMessage mail)
        {            
            SmtpClient smtp = this.CreateSmtpClient();
            if (smtp == null)
            {
                throw new CommonException("Không thể tạo ra đối tượng dịch vụ gửi mail!", "EmailSupport", "void SendEmail(MailMessage mail)");
            }
            string[] adminEmails = _EmailInfo.AdminEmail.Split(',');
            try
            {
                mail.From = new MailAddress(_EmailInfo.EmailAddress, _EmailInfo.EmailName);
                for (byte i = 0; i < adminEmails.Length; i++)
                {
                    mail.To.Add(adminEmails[i]);
                }

                // Asks the server to send a delivery notice only when delivery fails.
                mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                smtp.Send(mail);
            }
            catch
            {
                throw new CommonException("", "", "");
            }
        }
        /// <summary>
        /// Returns null without settings; otherwise it uses the sender address and password as
        /// credentials and copies the port, host and SSL flag.
        /// </summary>
        public SmtpClient CreateSmtpClient()
        {
            if (_EmailInfo == null) return null;
            SmtpClient retVal = new SmtpClient();
            retVal.Credentials = new NetworkCredential(_EmailInfo.EmailAddress, _EmailInfo.Password);
            retVal.Port = _EmailInfo.Port;
            retVal.Host = _EmailInfo.SMTPServerName;
            retVal.EnableSsl = _EmailInfo.Secure;
            return retVal;
        }

        /// <summary>
        /// Resolves only the full type name of SystemEmailInfoEntity and ignores the assembly name,
        /// so a stream that names any other type makes Deserialize throw.
        /// </summary>
        private sealed class EmailInfoBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(SystemEmailInfoEntity).FullName)
                {
                    return typeof(SystemEmailInfoEntity);
                }
                throw new SerializationException("Unexpected type: " + typeName);
            }
        }

    }
}
