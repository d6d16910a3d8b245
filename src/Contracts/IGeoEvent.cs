/*
 * Describes a geo point that carries an event type, a FixPk byte and optional serializable event
 * attributes.
 */
using Aldavo.GeoData.Abstractions.Enums;
using Aldavo.GeoData.Abstractions.Models;

namespace Aldavo.GeoData.Abstractions.Contracts;

public interface IGeoEvent : IGeoPoint
{
    GeoEventType        Type       { get; }
    Byte                FixPk      { get; }
    GeoEventAttributes? Attributes { get; }
}
