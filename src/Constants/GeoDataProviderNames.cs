/*
 * Holds the fixed set of accepted provider names and checks a requested name against it. The check
 * ignores case. It returns the stored spelling, so callers always get one canonical value back,
 * whatever casing they passed in.
 */
using System.Diagnostics.CodeAnalysis;

namespace Aldavo.GeoData.Abstractions.Constants;

public static class GeoDataProviderNames
{
    public const String Tellus       = "TELLUS";
    public const String FleetWan     = "FLEETWAN";
    public const String WayNet       = "WAYNET";
    public const String Movendo      = "MOVENDO";
    public const String Traccar      = "TELTONIKA";
    public const String FollowApp    = "FOLLOWAPP";
    public const String Reicom       = "REICOM";
    public const String Trackingram  = "TRACKINGRAM";
    public const String SensorId     = "SENSORID";
    public const String SiuNet       = "SIUNET";
    public const String Divitech     = "DIVITECH";
    public const String WebFleet     = "WEBFLEET";
    public const String Altares      = "ALTARES";
    
    /// <summary>
    /// Assert searches only this list. A new constant must also be added here, or Assert rejects
    /// its name.
    /// </summary>
    public static readonly IEnumerable<String> AllProviders = new[] {
                                                                        Tellus, FleetWan, WayNet,
                                                                        Movendo, Traccar, FollowApp,
                                                                        Reicom, Trackingram, SensorId,
                                                                        SiuNet, Divitech, WebFleet,
                                                                        Altares
                                                                    };

    /// <summary>
    /// Throws for null or empty input, and for any name that matches no entry in AllProviders.
    /// Otherwise it returns the stored value rather than the input: "tellus" comes back as
    /// "TELLUS". The NotNull annotation tells the compiler that provider is non-null after a normal
    /// return.
    /// </summary>
    public static String Assert([NotNull] String? provider)
    {
        if (String.IsNullOrEmpty(provider))
        {
            throw new Exception("Requested GeoData Providers is null or empty.");
        }

        String? matchingProvider = AllProviders.FirstOrDefault(p => IsSame(p, provider));
            
        if (matchingProvider is null)
        {
            throw new Exception($"Requested GeoData Provider {provider} does not exists in Providers source.");
        }

        return matchingProvider;
    }

    /// <summary>
    /// Compares with the invariant culture and ignores case. Two nulls count as the same.
    /// </summary>
    public static Boolean IsSame(String? provider1, String? provider2) =>
        String.Equals(provider1, provider2, StringComparison.InvariantCultureIgnoreCase);
}
