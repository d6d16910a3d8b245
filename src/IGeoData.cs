/*
 * Describes the store that creates or updates devices by source and follow code and saves their
 * positions and events, returning counts. It is disposable in both synchronous and asynchronous
 * form.
 */
using Aldavo.GeoData.Abstractions.Contracts;
using Aldavo.GeoData.Abstractions.Models;

namespace Aldavo.GeoData.Abstractions;

public interface IGeoData : IAsyncDisposable, IDisposable
{
    Task<IGeoDevice> UpsertGeoDeviceAsync(String            source,     String           followCode);
    Task<GeoDataInsertResult> RegisterGeoDataAsync(IGeoDevice device, IEnumerable<IGeoPosition> positions, IEnumerable<IGeoEvent> events);
    Task<Int32>     RegisterGeoPositionsAsync(IGeoDevice    device,     IEnumerable<IGeoPosition> positions);
    Task<Int32>     RegisterGeoEventsAsync(IGeoDevice       device,     IEnumerable<IGeoEvent>    events);
}
