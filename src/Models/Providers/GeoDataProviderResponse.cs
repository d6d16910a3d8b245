/*
 * Collects positions and events fetched for one request. Both lists start empty and keep a
 * reference to the originating request.
 */
using Aldavo.GeoData.Abstractions.Contracts;

namespace Aldavo.GeoData.Abstractions.Models.Providers;

public class GeoDataProviderResponse
{
    public readonly GeoDataProviderRequest Request;
    
    public List<IGeoPosition> Positions { get; set; } = new();
    
    public List<IGeoEvent> Events { get; set; } = new();

    public GeoDataProviderResponse(GeoDataProviderRequest request)
    {
        Request = request;
    }
}
