/*
 * Starts external processes that tests reach over loopback. Ports picks free ports and launches
 * programs with redirected output. PortalFixture runs the portal Python script, and MariaDbFixture
 * builds a private MariaDB server with its data and unixODBC settings. Each fixture's Dispose
 * kills its process and waits for it to exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace OBSPlugins.Tests
{
    public static class Ports
    {
        public static int Free()
        {
            // Port 0 lets the system choose a free port; stopping the listener releases it for the
            // server the caller starts.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static Process Start(string program, string arguments)
        {
            // UseShellExecute must be false for redirection, and callers must then read the
            // redirected streams.
            return Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }
    }

    /// <summary>
    /// stubs/portal on a free loopback port (user scanner, password s3cret).
    /// </summary>
    public class PortalFixture : IDisposable
    {
        public readonly string Port = Ports.Free().ToString();
        private readonly Process _portal;

        public PortalFixture()
            : this("6.6.1")
        {
        }

        protected PortalFixture(string version)
        {
            var script = Path.Combine(RunFolder.RepoFolder, "stubs", "portal", "portal.py");
            _portal = Ports.Start("python3", "\"" + script + "\" --port " + Port + " --user scanner --password s3cret --version " + version);
            // Blocks until the script writes its first line, so tests begin only after it has
            // produced output.
            _portal.StandardOutput.ReadLine();
        }

        /// <summary>
        /// The stand-in's next line, or null when it prints nothing for 10 s.
        /// </summary>
        public string ReadLine()
        {
            var line = _portal.StandardOutput.ReadLineAsync();
            return line.Wait(10000) ? line.Result : null;
        }

        public void Dispose()
        {
            _portal.Kill();
            _portal.WaitForExit();
        }
    }

    /// <summary>
    /// The portal stand-in answering as a portal older than 6.2.
    /// </summary>
    public sealed class OldPortalFixture : PortalFixture
    {
        public OldPortalFixture()
            : base("6.1.0")
        {
        }
    }

    /// <summary>
    /// A MariaDB server of the test's own (datadir in a temp folder, free loopback port) holding
    /// the database crm, its user scanner/s3cret, and the unixODBC settings that name the MariaDB
    /// driver as the code does ("MySQL ODBC 3.51 Driver") and a data source crm.
    /// </summary>
    public sealed class MariaDbFixture : IDisposable
    {
        public readonly int Port = Ports.Free();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "obsplugins-mariadb-" + Guid.NewGuid().ToString("N"));
        private readonly Process _server;

        public MariaDbFixture()
        {
            Directory.CreateDirectory(Folder);
            var data = Path.Combine(Folder, "data");
            var socket = Path.Combine(Folder, "sock");
            Run("mariadb-install-db", "--no-defaults --datadir=" + data + " --user=root --auth-root-authentication-method=normal --skip-test-db");
            _server = Ports.Start("mariadbd", "--no-defaults --datadir=" + data + " --port=" + Port + " --bind-address=127.0.0.1 --socket=" + socket + " --pid-file=" + Path.Combine(Folder, "pid") + " --user=root");
            // Polls for the socket file up to 100 times at 100 ms, about 10 s, before the setup
            // SQL uses it.
            for (int i = 0; i < 100 && !File.Exists(socket); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            // Runs as root over the socket; doubled single quotes are SQL escapes, so the second
            // customer's code is O'B7 and its name O'Brien & Co.
            Sql("CREATE DATABASE crm; CREATE USER 'scanner'@'127.0.0.1' IDENTIFIED BY 's3cret'; GRANT ALL ON crm.* TO 'scanner'@'127.0.0.1';"
              + "CREATE TABLE crm.customers (code VARCHAR(20) PRIMARY KEY, name VARCHAR(100));"
              + "INSERT INTO crm.customers VALUES ('C042', 'Acme'), ('O''B7', 'O''Brien & Co');");
            const string driver = "/usr/lib/x86_64-linux-gnu/odbc/libmaodbc.so";
            // odbcinst.ini names the driver section as the code asks for it; odbc.ini's crm entry
            // gives the library path itself, with this server's port and the scanner login.
            File.WriteAllText(Path.Combine(Folder, "odbcinst.ini"), "[MySQL ODBC 3.51 Driver]\nDriver=" + driver + "\n");
            File.WriteAllText(Path.Combine(Folder, "odbc.ini"), "[crm]\nDriver=" + driver + "\nSERVER=127.0.0.1\nPORT=" + Port + "\nDATABASE=crm\nUSER=scanner\nPASSWORD=s3cret\n");
            // Process-wide, so every ODBC connection opened in this process after this point reads
            // these two files.
            Environment.SetEnvironmentVariable("ODBCSYSINI", Folder);
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(Folder, "odbc.ini"));
        }

        public void Sql(string sql)
        {
            // Inner double quotes are escaped with a backslash because the statement is passed
            // inside double quotes.
            Run("mariadb", "--no-defaults --socket=" + Path.Combine(Folder, "sock") + " -uroot -e \"" + sql.Replace("\"", "\\\"") + "\"");
        }

        private static void Run(string program, string arguments)
        {
            using (var process = Ports.Start(program, arguments))
            {
                // Standard error is read asynchronously while standard output is drained, so
                // neither full pipe stalls the child.
                var error = process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(program + " failed: " + error.Result);
                }
            }
        }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
            // Removes the data directory, socket, pid and ODBC files made in the constructor.
            Directory.Delete(Folder, true);
        }
    }
}
