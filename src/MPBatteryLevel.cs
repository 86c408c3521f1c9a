/// <summary>
/// A pad's battery level.
/// </summary>
public enum MPBatteryLevel
{
	MP_BATTERY_UNKNOWN,
	MP_BATTERY_EMPTY,
	MP_BATTERY_LOW,
	MP_BATTERY_MEDIUM,
	MP_BATTERY_FULL,
	MP_BATTERY_CHARGING
}
