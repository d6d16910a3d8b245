using Aldavo.GeoData.Abstractions.Constants;

namespace Aldavo.GeoData.Abstractions.Tests;

public class GeoDataProviderNamesTests
{
    [Fact]
    public void Assert_ReturnsTheRegisteredConstantWhateverTheCase()
    {
        Assert.Equal(GeoDataProviderNames.WebFleet, GeoDataProviderNames.Assert("webfleet"));
        Assert.Equal(GeoDataProviderNames.Traccar,  GeoDataProviderNames.Assert("Teltonika"));
    }

    [Fact]
    public void Assert_ThrowsForNullEmptyAndUnknownNames()
    {
        Assert.Throws<Exception>(() => GeoDataProviderNames.Assert(null));
        Assert.Throws<Exception>(() => GeoDataProviderNames.Assert(""));
        Assert.Throws<Exception>(() => GeoDataProviderNames.Assert("TRACCAR"));
    }

    [Fact]
    public void IsSame_IgnoresCaseAndTakesTwoNullsAsTheSame()
    {
        Assert.True(GeoDataProviderNames.IsSame("FleetWan", "FLEETWAN"));
        Assert.True(GeoDataProviderNames.IsSame(null, null));
        Assert.False(GeoDataProviderNames.IsSame(null, "FLEETWAN"));
    }
}
