using System.Runtime.CompilerServices;

// The tests run the internal FtpServerListener on a port of their own.
[assembly: InternalsVisibleTo("DradeVioFTP.Tests")]
