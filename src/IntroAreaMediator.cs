/*
 * Requests the intro area when Start runs; unlike the other mediators, this component stays
 * attached afterwards.
 */
using UnityEngine;

public class IntroAreaMediator : MonoBehaviour
{
	public void Start () 
	{
		Messenger.Broadcast (AreaMessage.GENERATE_INTRO_AREA);
	}
}
