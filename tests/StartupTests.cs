/*
 * Logs an error through the program's own service provider and checks that it lands in
 * Teckenanalys.log beside the test binaries. The assembly attribute runs all test classes one at a
 * time.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Soldatec.Teckenanalys.WindowsDesktop;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Soldatec.Teckenanalys.Tests;

public class StartupTests
{
    [Fact]
    public void ErrorsReachTheLogFileThatNlogConfigNames()
    {
        var logger = new Startup().ServiceProvider.GetRequiredService<ILogger<StartupTests>>();
        // A new GUID cannot match an entry left by an earlier run.
        var marker = Guid.NewGuid().ToString();

        logger.LogError(marker);

        var logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Teckenanalys.log");
        // ReadWrite sharing lets the file be read while the logger may still hold it open for
        // writing.
        using var reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        Assert.Contains(marker, reader.ReadToEnd());
    }
}
