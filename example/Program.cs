/*
 * Command-line demonstration of the library: it prints the first argument as a padded id and a
 * dot-grouped number, lists files in a folder whose names match the given text, then writes SMTP
 * settings to a temporary config file and sends one mail through them to the admin addresses.
 */
using System;
using System.IO;
using Communication.Commons.Defines;
using Communication.Supports;
using Communication.TOs;

namespace Example
{
    public class Program
    {
        // Example.exe <number> <folder> <text> <smtp host> <port> <admin addresses>
        public static void Main(string[] args)
        {
            string grouped;
            FunctionCommon.ModifyNumber(args[0], out grouped);
            // int.Parse throws on anything but a plain integer, so the first argument must be one
            // even though ModifyNumber takes it as text.
            Console.WriteLine("Id: " + FunctionCommon.IntIdToString(int.Parse(args[0])));
            Console.WriteLine("Number: " + grouped);
            Console.WriteLine("Today: " + FunctionCommon.DateTimeToString(DateTime.Today));

            FileInfo[] files = new DirectoryInfo(args[1]).GetFiles();
            foreach (FileInfo file in new DataSearch<FileInfo>().Search(files, "Name", args[2]))
            {
                Console.WriteLine("Found: " + file.Name);
            }

            SystemEmailInfoEntity settings = new SystemEmailInfoEntity();
            settings.EmailAddress = "system@localhost";
            settings.SMTPServerName = args[3];
            settings.Port = int.Parse(args[4]);
            settings.AdminEmail = args[5];
            string configFile = Path.Combine(Path.GetTempPath(), "email.cfg");
            // The sender reads its settings only from this file, so it must be saved before
            // SystemEmailConfig loads it.
            EmailSupport.CreateNewEmailConfig().SaveConfig(configFile, settings);
            EmailSupport.SystemEmailConfig(configFile).SendEmail("Example", "Sent by the Communication library example.");
            Console.WriteLine("Mail sent to " + args[5]);
        }
    }
}
