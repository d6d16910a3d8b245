/*
 * Lists the attribute numbers. GeoDataAttributes writes these numbers as keys and accepts only
 * defined values when reading, so renumbering changes both directions.
 */
namespace Aldavo.GeoData.Abstractions.Enums;

public enum GeoPointAttributeName
{
    Duration                 = 0,
    RfidEpc                  = 1,
    RfidTid                  = 2,
    Distance                 = 3,
    WasteType                = 4,
    EngineSpeed              = 5,
    FuelLevelPercentage      = 6,
    Odometer                 = 7,
    AcceleratorPedal         = 8,
    EngineCoolantTemperature = 9,
}
