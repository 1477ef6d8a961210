using IoC;
using UnityEngine;

public class EnemyBombFactory : IActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	/// <summary>
	/// Bombs get the power-up model and no coin drop settings before Init.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("Bomb", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		EnemyBomb component = objectForType.GetComponent<EnemyBomb>();
		component.actorType = actorData.actorType;
		component.powerUpModel = this.powerUpModel;
		component.objectPoolName = "Bomb";
		component.Init();
		return component;
	}
}
