/*
 * Holds the optional position attributes, numbered 5 to 9. GeoDataAttributes writes only the
 * non-null values, so a position with just Odometer 42 serializes as "7=42".
 */
using Aldavo.GeoData.Abstractions.Attributes;
using Aldavo.GeoData.Abstractions.Enums;

namespace Aldavo.GeoData.Abstractions.Models;

public class GeoPositionAttributes
{
    [GeoPointAttributeField(GeoPointAttributeName.EngineSpeed)]
    public Int32? EngineSpeed { get; set; }

    [GeoPointAttributeField(GeoPointAttributeName.FuelLevelPercentage)]
    public Int32? FuelLevelPercentage { get; set; }

    [GeoPointAttributeField(GeoPointAttributeName.Odometer)]
    public Int32? Odometer { get; set; }

    [GeoPointAttributeField(GeoPointAttributeName.AcceleratorPedal)]
    public Int32? AcceleratorPedal { get; set; }

    [GeoPointAttributeField(GeoPointAttributeName.EngineCoolantTemperature)]
    public Int32? EngineCoolantTemperature { get; set; }
}
