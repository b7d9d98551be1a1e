/*
 * Prepares one install tree per test run in the temp directory, with the output plugin's DLLs
 * copied into its Prod/Bin folder. InstallDir is set two ways: through the registry API for this
 * process, and as a values.xml file under the run's registry folder, which child processes are
 * pointed at. The class also starts external processes used by the tests: an FTP server, an SMTP
 * sink and the output service under mono-service, all bound to 127.0.0.1. It also provides polling
 * waits and a sorted file listing for assertions. Root is built on first use of the class, and
 * Registry is derived from Root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DRADEZA;
using Microsoft.Win32;

namespace OBSOutput.Tests
{
    /// <summary>
    /// One install tree per run (a copy of the shipped Install folder, the plugin in its Bin), the
    /// registry pointing at it, and the servers the jobs talk to on 127.0.0.1.
    /// </summary>
    public static class Install
    {
        /// <summary>
        /// Static initializers run in textual order. OutputFolder must precede Root, and Registry
        /// must follow it; placed above Root, it would combine a null path and throw.
        /// </summary>
        public static readonly string OutputFolder = Path.GetDirectoryName(typeof(Install).Assembly.Location);
        /// <summary>
        /// Two levels above the test output; StartOutputService finds the built service under its
        /// build folder.
        /// </summary>
        public static readonly string RepoFolder = Path.GetFullPath(Path.Combine(OutputFolder, "..", ".."));
        public static readonly string Root = Prepare();
        public static readonly string Registry = Path.Combine(Root, "registry");

        private static string Prepare()
        {
            var run = Path.Combine(Path.GetTempPath(), "obsoutput-tests-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(OutputFolder, "Install"), run);
            // The programs started here read their own registry; this process writes to the one it has.
            var values = Path.Combine(run, "registry", "LocalMachine", "software", "syvirioscan");
            Directory.CreateDirectory(values);
            // The same InstallDir value as the registry key below, written as a file. Started
            // processes receive MONO_REGISTRY_PATH set to Registry, which is the folder this file
            // sits in.
            File.WriteAllText(Path.Combine(values, "values.xml"), "<values><value name=\"InstallDir\" type=\"string\">" + run + "/Prod</value></values>");
            // A registry path that is already set is left alone; otherwise this process also uses
            // the run's registry folder.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")))
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
            }
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SyviRioScan"))
            {
                key.SetValue("InstallDir", Path.Combine(run, "Prod"));
            }
            var bin = Path.Combine(run, "Prod", "Bin");
            foreach (var dll in new[] { "OBSPluginOutputFtp.dll", "CommonControls.dll", "OBSLicenceManager.dll" })
            {
                // Overwrite is on, so copies built next to the tests replace any copies the
                // Install tree already holds.
                File.Copy(Path.Combine(OutputFolder, dll), Path.Combine(bin, dll), true);
            }
            // The whole tree, including folders made by NewFolder, goes away when the app domain
            // unloads.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Directory.Delete(run, true);
            return run;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (var folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        public static string NewFolder(string name)
        {
            // The suffix is the first 8 hex digits of a GUID, so repeated names stay apart, for
            // example "ftp" becomes Root/ftp-1a2b3c4d.
            var folder = Path.Combine(Root, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int FreePort()
        {
            // Port 0 makes the system choose an unused loopback port. The listener is stopped so
            // that a server can bind to it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The workflow "Invoices" with the FTP output: folders by Supplier then Year, documents
        /// named Supplier-Number, with the XML index file.
        /// </summary>
        public static void WriteWorkflow(int ftpPort)
        {
            Directory.CreateDirectory(OBSConst.WORKFLOWS_FOLDER);
            // WORKFLOWS_FOLDER is used as a prefix, so it ends with a separator. The FTP password
            // is encrypted with Utility.EncryptString and matches the "user"/"pass" account that
            // StartFtpServer creates; ftpPort must be that server's port.
            File.WriteAllText(OBSConst.WORKFLOWS_FOLDER + "Invoices.wf",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Workflow xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><WorkflowConfiguration><WorkflowPlugins>" +
                "<WorkflowPlugin><Name>Input</Name></WorkflowPlugin><WorkflowPlugin><Name>OBSPluginOutputFtp</Name><Outputs><Output xsi:type=\"FTPOutput\">" +
                "<DocFormat>PDF</DocFormat><RootFolder>/scans/</RootFolder>" +
                "<FolderNaming><Value>Supplier/Year</Value><Separator>_</Separator></FolderNaming>" +
                "<DocumentNaming><Value>Supplier#Number</Value><Separator>-</Separator></DocumentNaming>" +
                "<FtpServer>127.0.0.1</FtpServer><FtpUser>user</FtpUser><FtpUserPwd>" + Utility.EncryptString("pass") + "</FtpUserPwd>" +
                "<FtpPort>" + ftpPort + "</FtpPort><EnableSSl>false</EnableSSl><FtpEncoding>utf-8</FtpEncoding><XMLFtp>true</XMLFtp>" +
                "</Output></Outputs></WorkflowPlugin></WorkflowPlugins></WorkflowConfiguration></Workflow>");
        }

        public static Process Start(string file, string arguments, params string[] environment)
        {
            // Output and error are redirected and read asynchronously below into empty handlers.
            // This drains the pipes so that a talkative child does not block on a full pipe.
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Each child reads the run's registry folder, where Prepare wrote InstallDir.
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Registry;
            // Servers and services run without a display, as they do on a server.
            info.EnvironmentVariables.Remove("DISPLAY");
            // The extra arguments are name/value pairs, such as "MSMQ_STORE", queueStore. An odd
            // count throws on the last name.
            for (var i = 0; i < environment.Length; i += 2)
            {
                info.EnvironmentVariables[environment[i]] = environment[i + 1];
            }
            var process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>
        /// pyftpdlib with user "user", password "pass" on the folder.
        /// </summary>
        public static Process StartFtpServer(int port, string folder)
        {
            var server = Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u user -P pass -d " + folder + " -w");
            WaitForPort(port);
            return server;
        }

        public static Process StartSmtpSink(int port, string mailbox)
        {
            // aiosmtpd stores each received mail in the given mailbox path. Like the FTP server,
            // it is awaited on its port before the method returns.
            var server = Start("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + mailbox);
            WaitForPort(port);
            return server;
        }

        /// <summary>
        /// The output service as the README starts it, with its queue in the folder.
        /// </summary>
        public static Process StartOutputService(string queueStore)
        {
            var folder = Path.Combine(RepoFolder, "build", "OBSOutPutService");
            // --no-daemon keeps the service in the started process so that Stop can kill it. The
            // lock file and MSMQ_STORE both sit in the given folder, keeping each test's queue
            // separate.
            return Start("mono-service", "--no-daemon -d:" + folder + " -l:" + Path.Combine(queueStore, "service.lock") + " OBSOutPutService.exe", "MSMQ_STORE", queueStore);
        }

        public static void Stop(Process process)
        {
            // Does nothing on null or an already exited process. After Kill it waits at most 5
            // seconds and does not report a process that is still running.
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
        }

        private static void WaitForPort(int port)
        {
            // Up to 100 connection attempts, 100 ms apart (about 10 seconds plus connect time),
            // before it gives up with TimeoutException.
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("Nothing listens on port " + port);
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            // Polls every 250 ms, 4 times per second, then makes one last check. For example, 5
            // gives 20 polls, about 5 seconds, and 0 gives only the final check.
            for (var i = 0; i < seconds * 4; i++)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(250);
            }
            return condition();
        }

        public static string[] Files(string folder)
        {
            // Paths relative to the folder, with forward slashes, in sorted order. With no
            // trailing separator on folder, each result starts with "/", for example
            // "/sup/yr/doc.pdf".
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length).Replace('\\', '/')).OrderBy(f => f).ToArray();
        }
    }
}
