/*
 * Spawns a coin collector from the "EnemyCoinCollector" pool and wires in the injected power-up,
 * combo and area-generation models. AreaModel is read only to decide whether to enable it right
 * away.
 */
using IoC;
using UnityEngine;

public class EnemyCoinCollectorFactory : IActorFactory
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

	[Inject]
	public AreaModel areaModel
	{
		private get;
		set;
	}

	[Inject]
	public IGenerateAreaModel generateAreaModel
	{
		private get;
		set;
	}

	public IActor Create(ActorData actorData)
	{
		GameObject coinCollectorObject = ObjectPoolModel.instance.GetObjectForType("EnemyCoinCollector", false);
		coinCollectorObject.transform.parent = actorData.parent;
		coinCollectorObject.transform.localPosition = actorData.position;
		EnemyCoinCollector coinCollector = coinCollectorObject.GetComponent<EnemyCoinCollector>();
		coinCollector.powerUpModel = this.powerUpModel;
		coinCollector.comboModel = this.comboModel;
		coinCollector.generateAreaModel = this.generateAreaModel;
		coinCollector.actorType = actorData.actorType;
		coinCollector.dropCoin = true;
		coinCollector.coinOffset = Vector3.zero;
		coinCollector.objectPoolName = "EnemyCoinCollector";
		coinCollector.Init();
		// Enable runs here, after Init, only while areasComplete is zero; for any later area this
		// factory returns the collector without calling it.
		if (this.areaModel.areasComplete == 0)
		{
			coinCollector.Enable();
		}
		return coinCollector;
	}
}
