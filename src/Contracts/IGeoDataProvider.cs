/*
 * Describes a provider client: checking login state, listing its devices, and fetching positions
 * and events for one request.
 */
using Aldavo.GeoData.Abstractions.Models.Providers;

namespace Aldavo.GeoData.Abstractions.Contracts;

public interface IGeoDataProvider
{
    String? ProviderName { get; }

    Task<Boolean>                   IsAuthenticatedAsync();
    Task<IEnumerable<IGeoDevice>>   GetDevicesAsync();
    Task<GeoDataProviderResponse>   GetGeoDataAsync(GeoDataProviderRequest providerRequest);
}
