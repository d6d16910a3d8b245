/*
 * Describes a tracked device, identified by an Id, a follow code and a source.
 */
namespace Aldavo.GeoData.Abstractions.Contracts;

public interface IGeoDevice
{
    Int32   Id         { get; }
    String? FollowCode { get; }
    String Source     { get; }
}
