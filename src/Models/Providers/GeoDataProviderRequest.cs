/*
 * Describes one device's fetch window and whether to sync positions, events or both. Both flags
 * are required, so every object initializer must set them. The single-date constructor passes
 * date.StartOfDay() and date.EndOfDay() as the range.
 */
using Aldavo.GeoData.Abstractions.Contracts;
using Aldavo.Labs.Utilities.Extensions.DateTimes;

namespace Aldavo.GeoData.Abstractions.Models.Providers;

public class GeoDataProviderRequest
{
    public required Boolean SyncPositions { get; init; }
    public required Boolean SyncEvents    { get; init; }
    
    public readonly DateTime      From;
    public readonly DateTime      To;
    public readonly IGeoDevice GeoDevice;

    public GeoDataProviderRequest(IGeoDevice geoDevice, DateTime date) : this(geoDevice, date.StartOfDay(), date.EndOfDay()) { }
    public GeoDataProviderRequest(IGeoDevice geoDevice, DateTime from, DateTime to)
    {
        From      = from;
        To        = to;
        GeoDevice = geoDevice;
    }
}
