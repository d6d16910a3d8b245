/*
 * Defines the time and coordinates shared by positions and events.
 */
namespace Aldavo.GeoData.Abstractions.Contracts;

public interface IGeoPoint
{
    DateTime Timestamp { get; }
    Double   Latitude  { get; }
    Double   Longitude { get; }
}
