/*
 * A plain, settable IGeoEvent. Its Attributes are the object that GeoDataAttributes serializes,
 * and they may stay null.
 */
using Aldavo.GeoData.Abstractions.Contracts;
using Aldavo.GeoData.Abstractions.Enums;

namespace Aldavo.GeoData.Abstractions.Models;

public class AnonymousGeoEvent : IGeoEvent
{
    public DateTime          Timestamp  { get; set; }
    public Double            Latitude   { get; set; }
    public Double            Longitude  { get; set; }
    public GeoEventType      Type       { get; set; }
    public Byte              FixPk      { get; set; }
    public GeoEventAttributes? Attributes { get; set; }
}
