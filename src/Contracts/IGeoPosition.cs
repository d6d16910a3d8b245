/*
 * Describes a geo point that adds speed, direction and optional serializable position attributes.
 */
using Aldavo.GeoData.Abstractions.Models;

namespace Aldavo.GeoData.Abstractions.Contracts;

public interface IGeoPosition : IGeoPoint
{
    Int16             Speed      { get; }
    Int16             Direction  { get; }
    GeoPositionAttributes? Attributes { get; }
}
