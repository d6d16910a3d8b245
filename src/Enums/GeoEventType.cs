namespace Aldavo.GeoData.Abstractions.Enums;

/// <summary>
/// Numeric values may be stored. Do not renumber them, and keep the gap before 99 and 100.
/// </summary>
public enum GeoEventType
{
    Unknown         = 0,    // Unknown event type.
    Stop            = 1,    // Stop event detected.
    Rfid            = 2,
    Force           = 3,    // Force detected.
    Brush           = 4,
    NoRead          = 5,    // No Read.
    IgnitionOn      = 6,    // Ignition on event.
    IgnitionOff     = 7,    // Ignition off event.
    PtoOn           = 8,    // PTO ON.
    PtoOff          = 9,    // PTO OFF.
    DoorOpen        = 10,   // Door open detected.
    DoorClosed      = 11,   // Door closed detected.
    ManualUnlock    = 12,
    DoubleRead      = 13,
    ServiceInfo     = 14,
    ProximityOn     = 15,
    ProximityOff    = 16,
    RollOn          = 17,
    RollOff         = 18,
    Wash            = 19,
    TakeForSignal   = 20,
    Sink            = 21,
    FakeBin         = 22,
    Transport       = 23,
    BrushOff        = 24,
    Testing         = 25,   // Testing event.
    Anomaly         = 99,   // Anomaly event.
    Bin             = 100,  // Bin event.
}
