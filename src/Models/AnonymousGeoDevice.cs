/*
 * A plain device with settable follow code and source. Its Id is always 0.
 */
using Aldavo.GeoData.Abstractions.Contracts;

namespace Aldavo.GeoData.Abstractions.Models;

public class AnonymousGeoDevice : IGeoDevice
{
    public Int32  Id         => 0;
    public String FollowCode { get; set; } = String.Empty;
    public String Source     { get; set; } = String.Empty;
}
