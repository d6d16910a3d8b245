/*
 * Base class for provider clients. It handles login and retries, and subclasses supply the actual
 * calls. Every public fetch first runs AssertClientAuthenticationAsync, which shares one in-flight
 * login task among concurrent callers and retries while LoginAsync returns false. GetGeoDataAsync
 * then runs the positions fill and then the events fill. Each fill is wrapped in a retry policy
 * that retries on any exception. The name passed to the constructor is checked against
 * GeoDataProviderNames, so an unknown name fails at construction.
 */
using Polly;
using Polly.Retry;
using Aldavo.GeoData.Abstractions.Constants;
using Aldavo.GeoData.Abstractions.Contracts;
using Aldavo.GeoData.Abstractions.Models.Providers;
using Aldavo.Labs.Utilities.Guard;
using Serilog;

namespace Aldavo.GeoData.Abstractions;

public abstract class GeoDataProvider<TParams> : IGeoDataProvider
{
    #region Constants
    /// <summary>
    /// Five retries means up to six attempts. The waits are 2^attempt seconds: 2, 4, 8, 16 and 32,
    /// about 62 seconds in all.
    /// </summary>
    private const Int32 DefaultLoginRetryCount    = 5;
    private const Int32 DefaultDownloadRetryCount = 5;
    #endregion Constants


    #region Fields
    private readonly TParams _params;

    private Boolean _isAuthenticated;

    /// <summary>
    /// Shared login task, read and set only under _loginLock. Once a login succeeds, it stays set,
    /// so later calls await the completed task instead of logging in again.
    /// </summary>
    private Task<Boolean>? _loginTaskAction;

    private readonly Object _loginLock = new();
    #endregion Fields


    protected abstract ILogger              Logger { get; }
    protected abstract Task<Boolean>        LoginAsync();
    protected abstract Task<IEnumerable<IGeoDevice>> GetDevicesFromProviderAsync();

    protected abstract Task<GeoDataProviderResponse> FillPositionsAsync(GeoDataProviderRequest providerRequest, GeoDataProviderResponse providerResponse);
    protected abstract Task<GeoDataProviderResponse> FillEventsAsync(GeoDataProviderRequest    providerRequest, GeoDataProviderResponse providerResponse);

    public String? ProviderName { get; }

    /// <summary>
    /// Throws on access when the constructor received null. The constructor itself does not check
    /// it.
    /// </summary>
    protected TParams Params => _params ?? throw new Exception("Params for Client has not been set get");

    /// <summary>
    /// The provider name is checked and normalised through Assert, so "waynet" is stored as
    /// "WAYNET" and an unlisted name throws here.
    /// </summary>
    protected GeoDataProvider(String? providerName, TParams? @params)
    {
        ProviderName = GeoDataProviderNames.Assert(providerName);
        _params      = @params!;
    }

    public virtual Task<Boolean> IsAuthenticatedAsync() => Task.FromResult(_isAuthenticated);

    /// <summary>
    /// Retries only when LoginAsync returns false. An exception from LoginAsync is not handled by
    /// this policy and propagates at once. If every attempt returns false, ExecuteAsync completes
    /// with false instead of throwing.
    /// </summary>
    protected virtual AsyncRetryPolicy<Boolean> GetAuthenticationPolicy() => Policy
                                                                             .HandleResult<Boolean>(result => result is false)
                                                                             .WaitAndRetryAsync(DefaultLoginRetryCount,
                                                                                                attempt => TimeSpan.FromSeconds(Math.Pow(2, attempt)));

    /// <summary>
    /// Retries on every exception type, with the same five retries and exponential waits as the
    /// login policy.
    /// </summary>
    protected virtual AsyncRetryPolicy GetDownloadDataPolicy<T>() => Policy
                                                                     .Handle<Exception>()
                                                                     .WaitAndRetryAsync(DefaultDownloadRetryCount,
                                                                                        attempt => TimeSpan.FromSeconds(Math.Pow(2, attempt)));

    /// <summary>
    /// Each attempt takes or creates the shared task inside the lock, awaits it outside the lock,
    /// and records the result in _isAuthenticated. The retry policy repeats the attempt while that
    /// result is false.
    /// </summary>
    protected async Task AssertClientAuthenticationAsync()
    {
        await GetAuthenticationPolicy()
             .ExecuteAsync(async () => {
                  Task<Boolean> loginTask;

                  lock (_loginLock)
                  {
                      // Done inside the lock, so that concurrent callers that find no task start
                      // exactly one LoginAsync and all await it. When the client is already
                      // authenticated, a completed true task is used instead.
                      loginTask = _loginTaskAction ??= _isAuthenticated is false ? LoginAsync() : Task.FromResult(true);
                  }

                  try
                  {
                      _isAuthenticated = await loginTask;
                  }
                  catch
                  {
                      // Drops a login that threw as well, so that a later call can log in again.
                      _ = Interlocked.CompareExchange(ref _loginTaskAction, null, loginTask);
                      throw;
                  }

                  if (_isAuthenticated is false)
                  {
                      // Drops the failed task so that the next retry calls LoginAsync again rather
                      // than awaiting the same false result, unless another caller has already
                      // replaced it.
                      _ = Interlocked.CompareExchange(ref _loginTaskAction, null, loginTask);
                  }

                  return _isAuthenticated;
              });
    }

    /// <summary>
    /// The order of checks matters. A device without a follow code is rejected before any login is
    /// attempted. Authentication is confirmed once per call, and only then does the download policy
    /// run the fill method, repeating the whole method on each exception.
    /// </summary>
    private async Task<GeoDataProviderResponse> FillDataAsync(GeoDataProviderRequest                                                         providerRequest,
                                                              GeoDataProviderResponse                                                        providerResponse,
                                                              Func<GeoDataProviderRequest, GeoDataProviderResponse, Task<GeoDataProviderResponse>> method)
    {
        Guard.Against.NullOrEmpty(providerRequest.GeoDevice.FollowCode);
        await AssertClientAuthenticationAsync();

        return await GetDownloadDataPolicy<Task<GeoDataProviderResponse>>()
                    .ExecuteAsync(() => method(providerRequest, providerResponse));
    }

    /// <summary>
    /// Authenticates first. The device fetch itself is not wrapped in the download retry policy.
    /// </summary>
    public async Task<IEnumerable<IGeoDevice>> GetDevicesAsync()
    {
        await AssertClientAuthenticationAsync();
        return await GetDevicesFromProviderAsync();
    }

    public async Task<GeoDataProviderResponse> GetGeoDataAsync(GeoDataProviderRequest providerRequest)
    {
        // With both flags false, the empty response is returned without authenticating. The events
        // fill receives whatever response the positions fill returned.
        GeoDataProviderResponse providerResponse = new(providerRequest);

        if (providerRequest.SyncPositions)
        {
            providerResponse = await FillDataAsync(providerRequest, providerResponse, FillPositionsAsync);
        }

        if (providerRequest.SyncEvents)
        {
            providerResponse = await FillDataAsync(providerRequest, providerResponse, FillEventsAsync);
        }

        return providerResponse;
    }
}
