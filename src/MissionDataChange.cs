/// <summary>
/// Two kinds of mission data change: at start-up or on a change of mission.
/// </summary>
public enum MissionDataChange
{
	START_UP_ADD_DATA,
	CHANGE_MISSION_ADD_DATA,
}
