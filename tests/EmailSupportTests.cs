/*
 * Integration tests that run EmailSupport against an in-process SMTP server on loopback: settings
 * are saved to a config file, loaded back and used to send mail that the server captures. Each
 * test instance gets its own random temp folder and port, and Dispose stops the server and deletes
 * the folder, so tests share neither files nor mail.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using AppcationExceptions;
using Communication.Supports;
using Communication.TOs;
using netDumbster.smtp;
using Xunit;

namespace Communication.Tests
{
    public class EmailSupportTests : IDisposable
    {
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Settings reads this random port back, so mail goes to this instance's server only.
        /// </summary>
        private readonly SimpleSmtpServer _Server =
            Configuration.Configure().WithAddress(IPAddress.Loopback).WithRandomPort().Build();

        public EmailSupportTests()
        {
            Directory.CreateDirectory(_Folder);
        }

        public void Dispose()
        {
            _Server.Stop();
            Directory.Delete(_Folder, true);
        }

        private SystemEmailInfoEntity Settings()
        {
            return new SystemEmailInfoEntity
            {
                EmailAddress = "he.thong@phongkham.vn",
                Password = "mat-khau",
                SMTPServerName = "127.0.0.1",
                Port = _Server.Configuration.Port,
                EmailName = "Phòng khám",
                Secure = false,
                AdminEmail = "admin1@phongkham.vn,admin2@phongkham.vn",
            };
        }

        /// <summary>
        /// The returned sender sees only what survived the file, so every send test also exercises
        /// the saved format.
        /// </summary>
        private EmailSupport SavedAndLoaded(SystemEmailInfoEntity settings)
        {
            string file = Path.Combine(_Folder, "email.cfg");
            EmailSupport.CreateNewEmailConfig().SaveConfig(file, settings);
            return EmailSupport.SystemEmailConfig(file);
        }

        [Fact]
        public void SettingsSurviveTheFile()
        {
            SystemEmailInfoEntity saved = Settings();
            saved.Secure = true;
            SystemEmailInfoEntity loaded = SavedAndLoaded(saved).EmailInfo;
            Assert.Equal(saved.EmailAddress, loaded.EmailAddress);
            Assert.Equal(saved.Password, loaded.Password);
            Assert.Equal(saved.SMTPServerName, loaded.SMTPServerName);
            Assert.Equal(saved.Port, loaded.Port);
            Assert.Equal(saved.EmailName, loaded.EmailName);
            Assert.True(loaded.Secure);
            Assert.Equal(saved.AdminEmail, loaded.AdminEmail);
            // A missing file loads without throwing and leaves EmailInfo null.
            Assert.Null(EmailSupport.SystemEmailConfig(Path.Combine(_Folder, "missing.cfg")).EmailInfo);
        }

        [Fact]
        public void SendsToEveryAdmin()
        {
            SavedAndLoaded(Settings()).SendEmail("Sao lưu dữ liệu", "<b>Đã sao lưu xong</b>", true);
            SmtpMessage mail = _Server.ReceivedEmail.Single();
            Assert.Equal("he.thong@phongkham.vn", mail.FromAddress.Address);
            // The comma-separated AdminEmail becomes one recipient per address, in order, within a
            // single message.
            Assert.Equal(new[] { "admin1@phongkham.vn", "admin2@phongkham.vn" }, mail.ToAddresses.Select(a => a.Address));
            Assert.Equal("Sao lưu dữ liệu", mail.Subject);
            Assert.Contains("<b>Đã sao lưu xong</b>", mail.MessageParts[0].BodyData);
        }

        [Fact]
        public void SendingFailsWithCommonException()
        {
            // With no settings loaded, sending throws CommonException, and its exact text is
            // asserted.
            CommonException noSettings = Assert.Throws<CommonException>(
                () => EmailSupport.SystemEmailConfig(Path.Combine(_Folder, "missing.cfg")).SendEmail("a", "b"));
            Assert.Equal("Không thể tạo ra đối tượng dịch vụ gửi mail!", noSettings.Message);
            EmailSupport email = SavedAndLoaded(Settings());
            // Stopping the server makes the send fail on the network, and that failure must also
            // come out as CommonException.
            _Server.Stop();
            Assert.Throws<CommonException>(() => email.SendEmail("a", "b"));
        }
    }
}
