/*
 * Tests email sending and the update check against real local servers started as python3 child
 * processes. One is a stub SMTP script from the stubs folder that writes each message it receives
 * into a directory; the other is Python's http.server serving a version file. FreePort picks a
 * port, StartServer launches the server and polls until it accepts connections, and each test
 * changes application settings only inside try blocks whose finally restores the old values and
 * kills the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PropertyManager.Properties;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class ServiceTests
    {
        static int FreePort()
        {
            // Binding to port 0 lets the operating system choose a free port; the listener is
            // stopped so the Python server can bind it.
            TcpListener obj_Listener = new TcpListener(IPAddress.Loopback, 0);
            obj_Listener.Start();
            int int_Port = ((IPEndPoint)obj_Listener.LocalEndpoint).Port;
            obj_Listener.Stop();
            return int_Port;
        }

        // Starts python3 with the arguments and waits until it listens on the port
        static Process StartServer(string Arguments, int Port)
        {
            Process obj_Server = Process.Start(new ProcessStartInfo("python3", Arguments) { UseShellExecute = false });
            // Up to 100 attempts 100 ms apart, about ten seconds; a refused connection throws
            // SocketException and the loop waits and retries.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    return obj_Server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            obj_Server.Kill();
            throw new TimeoutException("python3 " + Arguments);
        }

        static string StubsFolder()
        {
            string str_Dir = Path.GetDirectoryName(typeof(ServiceTests).Assembly.Location);
            // Walks up from the test assembly's folder until a parent containing a stubs directory
            // is found.
            while (!Directory.Exists(Path.Combine(str_Dir, "stubs")))
                str_Dir = Path.GetDirectoryName(str_Dir);
            return Path.Combine(str_Dir, "stubs");
        }

        [Fact]
        public void SendEmailReachesServer()
        {
            string str_MailDir = Path.Combine(TestHelper.NewDataFolder(), "mail");
            string str_OldHost = Settings.Default.SmtpHost;
            int int_OldPort = Settings.Default.SmtpPort;
            int int_Port = FreePort();
            Process obj_Server = StartServer("\"" + Path.Combine(StubsFolder(), "smtp_server.py") + "\" --port " + int_Port + " --dir \"" + str_MailDir + "\"", int_Port);
            try
            {
                Settings.Default.SmtpHost = "localhost";
                Settings.Default.SmtpPort = int_Port;
                SMTPHelper.SendEmail("support@mail.example", "suggestions@inbox.example", "Feature Suggestion", "Add a map view");
                string[] arr_Files = Directory.GetFiles(str_MailDir);
                // Exactly one file is expected in the mail folder for the one message sent.
                Assert.Single(arr_Files);
                string str_Message = File.ReadAllText(arr_Files[0]);
                Assert.Contains("Subject: Feature Suggestion", str_Message);
                Assert.Contains("To: suggestions@inbox.example", str_Message);
                Assert.Contains("Add a map view", str_Message);
            }
            finally
            {
                obj_Server.Kill();
                Settings.Default.SmtpHost = str_OldHost;
                Settings.Default.SmtpPort = int_OldPort;
            }
        }

        static UpdateHelper CheckUpdateAt(string Location)
        {
            string str_OldLocation = Settings.Default.UpdateLocation;
            try
            {
                Settings.Default.UpdateLocation = Location;
                UpdateHelper obj_Helper = new UpdateHelper();
                // CheckForUpdates runs on its own thread, and Join bounds the wait at 30 seconds
                // so a hung check fails the test instead of blocking it.
                Thread thread_Update = new Thread(new ThreadStart(obj_Helper.CheckForUpdates));
                thread_Update.Start();
                Assert.True(thread_Update.Join(30000));
                Assert.True(obj_Helper.DoneChecking);
                return obj_Helper;
            }
            finally
            {
                // The setting is put back even when an assertion above fails.
                Settings.Default.UpdateLocation = str_OldLocation;
            }
        }

        [Fact]
        public void UpdateCheckAgainstNewerEqualAndUnreachableSite()
        {
            string str_Site = Path.Combine(TestHelper.NewDataFolder(), "updates");
            Directory.CreateDirectory(str_Site);
            int int_Port = FreePort();
            string str_Location = "http://localhost:" + int_Port + "/";
            Process obj_Server = StartServer("-m http.server " + int_Port + " --bind 127.0.0.1 --directory \"" + str_Site + "\"", int_Port);
            try
            {
                // A trailing newline is written after the version, and NewVersion is still
                // expected as plain 1.0.1.0.
                File.WriteAllText(Path.Combine(str_Site, "version.txt"), "1.0.1.0\n");
                UpdateHelper obj_Newer = CheckUpdateAt(str_Location);
                Assert.True(obj_Newer.NeedNewFile);
                Assert.Equal("1.0.1.0", obj_Newer.NewVersion);

                File.WriteAllText(Path.Combine(str_Site, "version.txt"), "1.0.0.0\n");
                UpdateHelper obj_Equal = CheckUpdateAt(str_Location);
                Assert.False(obj_Equal.NeedNewFile);
                Assert.Equal("1.0.0.0", obj_Equal.NewVersion);
            }
            finally
            {
                obj_Server.Kill();
            }

            // The server is already gone and a fresh free port has no listener, so the helper is
            // expected to finish with no update and an empty NewVersion.
            UpdateHelper obj_Unreachable = CheckUpdateAt("http://localhost:" + FreePort() + "/");
            Assert.False(obj_Unreachable.NeedNewFile);
            Assert.Equal("", obj_Unreachable.NewVersion);
        }
    }
}
