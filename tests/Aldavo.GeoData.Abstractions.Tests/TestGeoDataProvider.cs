using Aldavo.GeoData.Abstractions.Contracts;
using Aldavo.GeoData.Abstractions.Models;
using Aldavo.GeoData.Abstractions.Models.Providers;
using Polly;
using Polly.Retry;
using Serilog;

namespace Aldavo.GeoData.Abstractions.Tests;

/// <summary>
/// A caller's provider that records each step it is asked for.
/// </summary>
public class TestGeoDataProvider : GeoDataProvider<String>
{
    private readonly Boolean _retryLoginWithoutWait;

    public TestGeoDataProvider(String? providerName, Boolean retryLoginWithoutWait = false) : base(providerName, "params")
    {
        _retryLoginWithoutWait = retryLoginWithoutWait;
    }

    public Func<Task<Boolean>>      Login              { get; set; } = () => Task.FromResult(true);
    public Int32                    FailingFills       { get; set; }
    public List<String>             Steps              { get; }      = new();
    public GeoDataProviderResponse? PositionsResponse  { get; private set; }
    public GeoDataProviderResponse? ResponseForEvents  { get; private set; }

    protected override ILogger Logger => Log.Logger;

    protected override Task<Boolean> LoginAsync()
    {
        lock (Steps) Steps.Add("login");
        return Login();
    }

    protected override Task<IEnumerable<IGeoDevice>> GetDevicesFromProviderAsync() =>
        Task.FromResult<IEnumerable<IGeoDevice>>(new[] { new AnonymousGeoDevice { FollowCode = "DEVICE-1", Source = ProviderName! } });

    protected override Task<GeoDataProviderResponse> FillPositionsAsync(GeoDataProviderRequest providerRequest, GeoDataProviderResponse providerResponse)
    {
        Record("positions");
        PositionsResponse = new GeoDataProviderResponse(providerRequest);
        return Task.FromResult(PositionsResponse);
    }

    protected override Task<GeoDataProviderResponse> FillEventsAsync(GeoDataProviderRequest providerRequest, GeoDataProviderResponse providerResponse)
    {
        Record("events");
        ResponseForEvents = providerResponse;
        providerResponse.Events.Add(new AnonymousGeoEvent());
        return Task.FromResult(providerResponse);
    }

    protected override AsyncRetryPolicy<Boolean> GetAuthenticationPolicy() => _retryLoginWithoutWait
                                                                                  ? Policy.HandleResult<Boolean>(result => result is false).RetryAsync(5)
                                                                                  : base.GetAuthenticationPolicy();

    private void Record(String step)
    {
        Steps.Add(step);

        if (FailingFills-- > 0)
        {
            throw new IOException("Download failed.");
        }
    }
}
