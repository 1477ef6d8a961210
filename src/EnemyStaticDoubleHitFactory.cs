using IoC;
using UnityEngine;

public class EnemyStaticDoubleHitFactory : IActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	[Inject]
	public ComboModel comboModel
	{
		private get;
		set;
	}

	/// <summary>
	/// Double-hit enemies get power-up and combo models; dropCoin is not set here, so it keeps
	/// whatever value the pooled object already had.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("EnemyStaticDouble", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		EnemyStaticDoubleHit component = objectForType.GetComponent<EnemyStaticDoubleHit>();
		component.actorType = actorData.actorType;
		component.powerUpModel = this.powerUpModel;
		component.comboModel = this.comboModel;
		component.coinOffset = Vector3.zero;
		component.objectPoolName = "EnemyStaticDouble";
		component.Init();
		return component;
	}
}
