using Aldavo.GeoData.Abstractions.Models;
using Aldavo.GeoData.Abstractions.Models.Providers;

namespace Aldavo.GeoData.Abstractions.Tests;

public class ModelsTests
{
    [Fact]
    public void GeoDataProviderRequest_CoversTheWholeDayOfTheDate()
    {
        AnonymousGeoDevice     device   = new() { FollowCode = "DEVICE-1" };
        DateTime               date     = new(2026, 12, 13, 15, 30, 0, DateTimeKind.Utc);
        GeoDataProviderRequest wholeDay = new(device, date)                   { SyncPositions = true, SyncEvents = false };
        GeoDataProviderRequest range    = new(device, date, date.AddHours(1)) { SyncPositions = true, SyncEvents = false };

        Assert.Equal(new DateTime(2026, 12, 13, 0, 0, 0, DateTimeKind.Utc),              wholeDay.From);
        Assert.Equal(new DateTime(2026, 12, 14, 0, 0, 0, DateTimeKind.Utc).AddTicks(-1), wholeDay.To);
        Assert.Equal(DateTimeKind.Utc, wholeDay.To.Kind);
        Assert.Equal((date, date.AddHours(1)), (range.From, range.To));
    }

    [Fact]
    public void GeoDataInsertResult_ToStringNamesBothCounts()
    {
        Assert.Equal("PositionsUpsertCount: 3, EventsUpsertCount: 2", new GeoDataInsertResult(3, 2).ToString());
    }
}
