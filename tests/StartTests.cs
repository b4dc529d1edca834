/*
 * Runs the built Program.exe under mono and captures its output, error text and exit code. One
 * test drives a full run against a records service, and the other runs it with no arguments.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

// Job 8: the start, Program.exe run as a process against stubs/records.py.
public class StartTests
{
    private static (string Output, string Error, int ExitCode) Run(string arguments)
    {
        string program = Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "Program.exe");
        var start = new ProcessStartInfo("mono", "\"" + program + "\" " + arguments)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        using (Process process = Process.Start(start))
        {
            // Standard error is drained asynchronously while standard output is read to the end.
            // Reading both streams at once keeps either pipe from filling and blocking the
            // program.
            var error = process.StandardError.ReadToEndAsync();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (output, error.Result, process.ExitCode);
        }
    }

    [Fact]
    public void ProgramSyncsTheRestaurantsAndPrintsTheirOrders()
    {
        using (var service = new Service())
        {
            service.Post("orders", "id=1&restaurant=R1");
            service.Post("orders", "id=2&restaurant=R1");

            // The arguments are the URL and then ID:NAME pairs. The second pair is quoted because
            // its name contains a space.
            var program = Run(service.Url + " R1:Pizza \"R2:Kebap Evi\"");

            Assert.Equal("", program.Error);
            // R1 has the two posted orders and R2 has none.
            Assert.Equal("R1 Pizza: 2 orders waiting\nR2 Kebap Evi: 0 orders waiting\n", program.Output);
            Assert.Equal(0, program.ExitCode);
            // The name "Kebap Evi" reaches the service form-encoded as Kebap+Evi.
            Assert.Equal(1, service.Count("restaurants", "?id=R2&name=Kebap+Evi"));
        }
    }

    [Fact]
    public void ProgramWithoutArgumentsPrintsItsUsage()
    {
        var program = Run("");

        Assert.Equal("usage: Program URL ID:NAME [ID:NAME ...]\n", program.Error);
        Assert.Equal(1, program.ExitCode);
    }
}
