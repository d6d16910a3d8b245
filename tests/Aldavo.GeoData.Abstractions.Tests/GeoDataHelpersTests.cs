using Aldavo.GeoData.Abstractions.Helpers;

namespace Aldavo.GeoData.Abstractions.Tests;

public class GeoDataHelpersTests
{
    [Fact]
    public void ToSafeDirection_ClampsTo0To360()
    {
        Assert.Equal(360, GeoDataHelpers.ToSafeDirection(400));
        Assert.Equal(0,   GeoDataHelpers.ToSafeDirection(-5));
        Assert.Equal(0,   GeoDataHelpers.ToSafeDirection((Int32?)null));
        Assert.Equal(359, GeoDataHelpers.ToSafeDirection(359.9));
    }

    [Fact]
    public void ToSafeSpeed_ClampsTo0To32767()
    {
        Assert.Equal(Int16.MaxValue, GeoDataHelpers.ToSafeSpeed(40000));
        Assert.Equal(0,              GeoDataHelpers.ToSafeSpeed(-3));
        Assert.Equal(0,              GeoDataHelpers.ToSafeSpeed((Double?)null));
        Assert.Equal(45,             GeoDataHelpers.ToSafeSpeed(45.7));
    }
}
