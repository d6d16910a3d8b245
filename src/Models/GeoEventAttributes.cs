/*
 * Holds the optional event attributes. Each property is tagged with its number, so
 * GeoDataAttributes can write non-null values as entries like "0=..." and read them back. Null
 * properties are left out.
 */
using Aldavo.GeoData.Abstractions.Attributes;
using Aldavo.GeoData.Abstractions.Enums;

namespace Aldavo.GeoData.Abstractions.Models;

public class GeoEventAttributes
{
    [GeoPointAttributeField(GeoPointAttributeName.Duration)]
    public TimeSpan? Duration { get; set; }

    [GeoPointAttributeField(GeoPointAttributeName.RfidEpc)]
    public String? RfidEpc { get; set; }

    [GeoPointAttributeField(GeoPointAttributeName.RfidTid)]
    public String? RfidTid { get; set; }
    
    [GeoPointAttributeField(GeoPointAttributeName.Distance)]
    public decimal? Distance { get; set; }

    [GeoPointAttributeField(GeoPointAttributeName.WasteType)]
    public String? WasteType { get; set; }
}
