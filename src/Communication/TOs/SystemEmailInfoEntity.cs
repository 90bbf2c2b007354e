/*
 * Serializable holder for SMTP settings: the sender address and display name, a password, the
 * server, the port, an SSL flag and the admin recipients that EmailSupport splits on commas.
 * Through ISerializable, GetObjectData writes each property under its own name and the special
 * constructor reads the same names back. The key strings in the two methods must stay identical.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Communication.TOs
{
    /// <summary>
    /// BinaryFormatter still requires this attribute, even though ISerializable decides which
    /// values are stored.
    /// </summary>
    [Serializable]
    public class SystemEmailInfoEntity : ISerializable
    {
        private string _EmailAddress    = "";
        private string _Password        = "";
        private string _SMTPServerName  = "";
        /// <summary>
        /// These defaults, such as port 25 with SSL off, apply only to objects built with the
        /// parameterless constructor; deserialization overwrites every field.
        /// </summary>
        private int    _Port            = 25;
        private string _EmailName       = "System Manager";
        private bool   _Secure          = false;
        private string _AdminEmail      = "";

        public string AdminEmail
        {
            set { 
                _AdminEmail = value;                  
            }
            get { return _AdminEmail; }
        }
        public bool Secure
        {
            set { _Secure = value; }
            get { return _Secure; }
        }
        public string EmailName
        {
            set { _EmailName = value; }
            get { return _EmailName; }
        }
        public int Port
        {
            set { _Port = value; }
            get { return _Port; }
        }
        public string SMTPServerName
        {
            set { _SMTPServerName = value; }
            get { return _SMTPServerName; }
        }
        public string Password
        {
            set { _Password = value; }
            get { return _Password; }
        }
        public string EmailAddress
        {
            set { _EmailAddress = value; }
            get { return _EmailAddress; }
        }

        public SystemEmailInfoEntity()
        {                       
        }
        /// <summary>
        /// The formatter calls this when reading. GetValue throws SerializationException for an
        /// absent name, so a stream missing any of the seven keys fails to load, and
        /// EmailSupport.LoadInfo then returns null.
        /// </summary>
        public SystemEmailInfoEntity(SerializationInfo info, StreamingContext ctxt)
        {
            this.AdminEmail     =   (string)info.GetValue("AdminEmail", typeof(string));
            this.Secure         =   (bool)info.GetValue("Secure", typeof(bool));
            this.EmailName      =   (string)info.GetValue("EmailName", typeof(string));
            this.Port           =   (int)info.GetValue("Port", typeof(int));
            this.SMTPServerName =   (string)info.GetValue("SMTPServerName", typeof(string));            
            this.Password       =   (string)info.GetValue("Password", typeof(string));
            this.EmailAddress   =   (string)info.GetValue("EmailAddress", typeof(string));            
        }
        /// <summary>
        /// Adding a property means adding it here and in the constructor above under the same key,
        /// or older files will no longer load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("AdminEmail", this.AdminEmail);
            info.AddValue("Secure", this.Secure);
            info.AddValue("EmailName", this.EmailName);
            info.AddValue("Port", this.Port);
            info.AddValue("SMTPServerName", this.SMTPServerName);
            info.AddValue("Password", this.Password);
            info.AddValue("EmailAddress", this.EmailAddress);
        }        
    }
}
