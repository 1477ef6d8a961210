/// <summary>
/// Mission-set reward kinds, and a struct recording a completed set's reward, its value and the set
/// position.
/// </summary>
public enum MissionReward
{
	None,
	Coins250,
	Ruby1,
}

public struct MissionSetComplete{
	
	public MissionReward reward;
	public int rewardValue;
	public int missionSetPosition;
}
