using FileGeoData;

namespace Aldavo.GeoData.Abstractions.Tests;

/// <summary>
/// Runs the example program on its shipped sample, as README's command does.
/// </summary>
public class ExampleTests
{
    private static async Task<(Int32 ExitCode, String Output, String Error)> RunAsync(String providerName)
    {
        StringWriter output = new();
        StringWriter error  = new();
        Console.SetOut(output);
        Console.SetError(error);

        Int32 exitCode = await Program.Main(new[] { providerName, Path.Combine(AppContext.BaseDirectory, "sample.txt"), "2026-12-13" });

        return (exitCode, output.ToString(), error.ToString());
    }

    [Fact]
    public async Task Example_PrintsEachDevicesPointsOfTheDay()
    {
        (Int32 exitCode, String output, _) = await RunAsync("webfleet");

        Assert.Equal(0, exitCode);
        Assert.Contains("TRUCK-01: 2 positions, 1 events", output);
        Assert.Contains("P 2026-12-13T08:05:00 52.38 4.9 speed 32767 direction 360 [7=120345]", output);
        Assert.Contains("E 2026-12-13T08:10:00 52.38 4.9 IgnitionOff [0=00:05:00, 3=12.5]", output);
        Assert.Contains("VAN-02: 1 positions, 1 events", output);
    }

    [Fact]
    public async Task Example_ExitsWith1ForAnUnknownProviderName()
    {
        (Int32 exitCode, _, String error) = await RunAsync("TRACCAR");

        Assert.Equal(1, exitCode);
        Assert.Contains("TRACCAR does not exists", error);
    }
}
