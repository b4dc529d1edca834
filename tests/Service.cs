/*
 * Runs the records stub with python3 on a free loopback port for the life of the object. The
 * constructor picks a port by binding port 0 and releasing it, starts the script on that port,
 * then waits until a TCP connection succeeds. Count and Post talk to the script over HTTP, and
 * Dispose kills the process if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

// stubs/records.py on a free port of 127.0.0.1, for as long as a test runs.
internal sealed class Service : IDisposable
{
    /// <summary>
    /// Root is four directories above the test assembly's folder.
    /// </summary>
    internal static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Service).Assembly.Location), "../../../.."));

    private readonly Process process;

    internal readonly int Port;

    internal Service()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // The listener is stopped so the script can bind the same port.
        listener.Stop();
        process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Root, "stubs/records.py") + " " + Port) { UseShellExecute = false });
        // After 100 failed tries the exception filter no longer matches and the SocketException
        // escapes the constructor. At 50 ms per try that is about five seconds.
        for (int tries = 0; ; tries++)
        {
            try
            {
                using (new TcpClient("127.0.0.1", Port))
                {
                    return;
                }
            }
            catch (SocketException) when (tries < 100)
            {
                Thread.Sleep(50);
            }
        }
    }

    internal string Url
    {
        get { return "http://127.0.0.1:" + Port + "/"; }
    }

    // The number of stored records of kind that match query.
    internal int Count(string kind, string query = "")
    {
        using (var client = new WebClient())
        {
            // The response body must be a bare integer, or int.Parse throws.
            return int.Parse(client.DownloadString(Url + kind + query));
        }
    }

    internal void Post(string kind, string form)
    {
        using (var client = new WebClient())
        {
            client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            client.UploadString(Url + kind, form);
        }
    }

    public void Dispose()
    {
        // A second Dispose, as in the test that stops the service early, finds the process exited
        // and does nothing.
        if (!process.HasExited)
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
