using System.Globalization;
using Aldavo.GeoData.Abstractions.Helpers;
using Aldavo.GeoData.Abstractions.Models;

namespace Aldavo.GeoData.Abstractions.Tests;

public class GeoDataAttributesTests
{
    [Fact]
    public void SerializeAndDeserialize_RoundTripInInvariantCultureUnderAnyCurrentCulture()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        try
        {
            String? eventText    = GeoDataAttributes.Serialize(new GeoEventAttributes { Duration = TimeSpan.FromMinutes(5), Distance = 12.5m });
            String? positionText = GeoDataAttributes.Serialize(new GeoPositionAttributes { EngineSpeed = 1800, Odometer = 120345 });

            Assert.Equal("0=00:05:00, 3=12.5", eventText);
            Assert.Equal("5=1800, 7=120345",   positionText);

            GeoEventAttributes?    geoEvent    = GeoDataAttributes.Deserialize<GeoEventAttributes>(eventText);
            GeoPositionAttributes? geoPosition = GeoDataAttributes.Deserialize<GeoPositionAttributes>(positionText);

            Assert.Equal(TimeSpan.FromMinutes(5), geoEvent!.Duration);
            Assert.Equal(12.5m,                   geoEvent.Distance);
            Assert.Null(geoEvent.RfidEpc);
            Assert.Equal(1800,   geoPosition!.EngineSpeed);
            Assert.Equal(120345, geoPosition.Odometer);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Deserialize_SkipsUnknownNonNumericAndEmptyEntries()
    {
        GeoEventAttributes? attributes = GeoDataAttributes.Deserialize<GeoEventAttributes>("42=x, a=b, 1=, 2, 4=PAPER");

        Assert.Equal("PAPER", attributes!.WasteType);
        Assert.Null(attributes.RfidEpc);
        Assert.Null(attributes.RfidTid);
    }

    [Fact]
    public void SerializeAndDeserialize_GiveNullWhenNothingIsSet()
    {
        Assert.Null(GeoDataAttributes.Serialize(new GeoEventAttributes()));
        Assert.Null(GeoDataAttributes.Serialize<GeoEventAttributes>(null));
        Assert.Null(GeoDataAttributes.Deserialize<GeoEventAttributes>(null));
        Assert.Null(GeoDataAttributes.Deserialize<GeoEventAttributes>(""));
        Assert.Null(GeoDataAttributes.Deserialize<GeoEventAttributes>("42=x, a=b"));
    }
}
