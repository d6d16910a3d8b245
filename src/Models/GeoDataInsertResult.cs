/*
 * Holds the position and event counts returned when a device's data is saved together. ToString
 * gives "PositionsUpsertCount: 3, EventsUpsertCount: 1" for counts of 3 and 1.
 */
namespace Aldavo.GeoData.Abstractions.Models;

public class GeoDataInsertResult
{
    public readonly Int32 PositionsUpsertCount;
    public readonly Int32 EventsUpsertCount;

    public GeoDataInsertResult(Int32 positionsUpsertCount, Int32 eventsUpsertCount)
    {
        EventsUpsertCount    = eventsUpsertCount;
        PositionsUpsertCount = positionsUpsertCount;
    }
    
    public override String ToString() => $"{nameof(PositionsUpsertCount)}: {PositionsUpsertCount}, {nameof(EventsUpsertCount)}: {EventsUpsertCount}";
}
