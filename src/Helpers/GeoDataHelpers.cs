/*
 * Clamps raw provider values into the Int16 ranges used for direction and speed.
 */
namespace Aldavo.GeoData.Abstractions.Helpers;

public static class GeoDataHelpers
{
    #region Constants
    private const Int16 MaxDirection = 360;
    private const Int16 MinDirection = 0;
    #endregion Constants
    
    /// <summary>
    /// Clamps to 0 through 360, for example 400 to 360 and -5 to 0. Null gives 0.
    /// </summary>
    public static Int16 ToSafeDirection(Int32? source)
    {
        if (source > MaxDirection)
        {
            return MaxDirection;
        }

        if (source < MinDirection)
        {
            return MinDirection;
        }

        return (Int16)(source ?? 0);
    }
    
    /// <summary>
    /// The cast truncates toward zero, so 359.9 becomes 359 before clamping.
    /// </summary>
    public static Int16 ToSafeDirection(Double? source) => ToSafeDirection((Int32?)source);
    
    
    /// <summary>
    /// Clamps to 0 through Int16.MaxValue, so 40000 becomes 32767. Null gives 0.
    /// </summary>
    public static Int16 ToSafeSpeed(Int32? source)
    {
        return source switch
        {
            > Int16.MaxValue => Int16.MaxValue,
            < 0              => 0,
            var _            => (Int16)(source ?? 0)
        };
    }

    public static Int16 ToSafeSpeed(Double? source) => ToSafeSpeed((Int32?)source);
}
