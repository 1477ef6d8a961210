using UnityEngine;
using IoC;

public class MissionMediator : MonoBehaviour
{
	public MissionSetList missionMediatorData;

	public void Start()
	{
		// Needs no injection, because the data travels only inside the message.
		Messenger.Broadcast<MissionSetList> (MissionMessages.ADD_MISSION_DATA, missionMediatorData);

		Destroy(this);
	}
}
