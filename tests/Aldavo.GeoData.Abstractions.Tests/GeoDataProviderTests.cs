using System.Diagnostics;
using Aldavo.GeoData.Abstractions.Constants;
using Aldavo.GeoData.Abstractions.Contracts;
using Aldavo.GeoData.Abstractions.Models;
using Aldavo.GeoData.Abstractions.Models.Providers;

namespace Aldavo.GeoData.Abstractions.Tests;

public class GeoDataProviderTests
{
    private static GeoDataProviderRequest Request(String? followCode, Boolean syncPositions = true) =>
        new(new AnonymousGeoDevice { FollowCode = followCode! }, new DateTime(2026, 12, 13)) { SyncPositions = syncPositions, SyncEvents = true };

    #region Login and devices
    [Fact]
    public async Task GetDevicesAsync_LogsInThenReturnsTheProvidersDevices()
    {
        Assert.Throws<Exception>(() => new TestGeoDataProvider("TRACCAR"));
        TestGeoDataProvider provider = new("webfleet");

        Assert.Equal("WEBFLEET", provider.ProviderName);
        Assert.False(await provider.IsAuthenticatedAsync());

        IEnumerable<IGeoDevice> devices = await provider.GetDevicesAsync();

        Assert.Equal("DEVICE-1", Assert.Single(devices).FollowCode);
        Assert.True(await provider.IsAuthenticatedAsync());
        Assert.Equal(new[] { "login" }, provider.Steps);
    }

    [Fact]
    public async Task GetDevicesAsync_RetriesALoginThatReturnsFalseAfterTwoSeconds()
    {
        Queue<Boolean>      results  = new(new[] { false, true });
        TestGeoDataProvider provider = new(GeoDataProviderNames.Tellus) { Login = () => Task.FromResult(results.Dequeue()) };
        Stopwatch           watch    = Stopwatch.StartNew();

        await provider.GetDevicesAsync();

        Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(1.9));
        Assert.Equal(new[] { "login", "login" }, provider.Steps);
        Assert.True(await provider.IsAuthenticatedAsync());
    }

    [Fact]
    public async Task GetDevicesAsync_ConcurrentCallersShareOnePendingLogin()
    {
        TaskCompletionSource<Boolean> login    = new();
        TestGeoDataProvider           provider = new(GeoDataProviderNames.Tellus) { Login = () => login.Task };

        Task<IEnumerable<IGeoDevice>> first  = provider.GetDevicesAsync();
        Task<IEnumerable<IGeoDevice>> second = provider.GetDevicesAsync();
        login.SetResult(true);
        await Task.WhenAll(first, second);

        Assert.Equal(new[] { "login" }, provider.Steps);
    }

    [Fact]
    public async Task GetDevicesAsync_GoesOnUnauthenticatedWhenEveryRetryReturnsFalse()
    {
        TestGeoDataProvider provider = new(GeoDataProviderNames.Tellus, retryLoginWithoutWait: true) { Login = () => Task.FromResult(false) };

        Assert.Single(await provider.GetDevicesAsync());
        Assert.False(await provider.IsAuthenticatedAsync());
        Assert.Equal(6, provider.Steps.Count);
    }

    [Fact]
    public async Task GetDevicesAsync_LogsInAgainAfterALoginThatThrew()
    {
        Queue<Func<Task<Boolean>>> logins   = new(new Func<Task<Boolean>>[] { () => throw new IOException("Network down."), () => Task.FromResult(true) });
        TestGeoDataProvider        provider = new(GeoDataProviderNames.Tellus) { Login = async () => await logins.Dequeue()() };

        await Assert.ThrowsAsync<IOException>(() => provider.GetDevicesAsync());
        Assert.Single(await provider.GetDevicesAsync());

        Assert.True(await provider.IsAuthenticatedAsync());
        Assert.Equal(new[] { "login", "login" }, provider.Steps);
    }
    #endregion Login and devices


    #region Geo data of one device
    [Fact]
    public async Task GetGeoDataAsync_FillsPositionsThenEventsWithTheResponseBefore()
    {
        TestGeoDataProvider provider = new(GeoDataProviderNames.WebFleet);

        GeoDataProviderResponse response = await provider.GetGeoDataAsync(Request("DEVICE-1"));

        Assert.Equal(new[] { "login", "positions", "events" }, provider.Steps);
        Assert.Same(provider.PositionsResponse, provider.ResponseForEvents);
        Assert.Same(provider.ResponseForEvents, response);
        Assert.Single(response.Events);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    public async Task GetGeoDataAsync_ThrowsBeforeLoginForAMissingFollowCode(String? followCode)
    {
        TestGeoDataProvider provider = new(GeoDataProviderNames.WebFleet);

        await Assert.ThrowsAnyAsync<ArgumentException>(() => provider.GetGeoDataAsync(Request(followCode)));
        Assert.Empty(provider.Steps);
    }

    [Fact]
    public async Task GetGeoDataAsync_SkipsAStepWhoseFlagIsFalse()
    {
        TestGeoDataProvider provider = new(GeoDataProviderNames.WebFleet);

        await provider.GetGeoDataAsync(Request("DEVICE-1", syncPositions: false));

        Assert.Equal(new[] { "login", "events" }, provider.Steps);
    }

    [Fact]
    public async Task GetGeoDataAsync_RetriesAFillThatThrows()
    {
        TestGeoDataProvider provider = new(GeoDataProviderNames.WebFleet) { FailingFills = 1 };

        GeoDataProviderResponse response = await provider.GetGeoDataAsync(Request("DEVICE-1"));

        Assert.Equal(new[] { "login", "positions", "positions", "events" }, provider.Steps);
        Assert.Single(response.Events);
    }
    #endregion Geo data of one device
}
