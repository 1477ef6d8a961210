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

	/// <summary>
	/// The coin collector gets power-up, combo and area models, drops a coin at zero offset, and is
	/// enabled only in the first area.
	/// </summary>
	public IActor Create(ActorData actorData)
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("EnemyCoinCollector", false);
		objectForType.transform.parent = actorData.parent;
		objectForType.transform.localPosition = actorData.position;
		EnemyCoinCollector component = objectForType.GetComponent<EnemyCoinCollector>();
		component.powerUpModel = this.powerUpModel;
		component.comboModel = this.comboModel;
		component.generateAreaModel = this.generateAreaModel;
		component.actorType = actorData.actorType;
		component.dropCoin = true;
		component.coinOffset = Vector3.zero;
		component.objectPoolName = "EnemyCoinCollector";
		component.Init();
		// Enable runs after Init and only while no area is complete.
		if (this.areaModel.areasComplete == 0)
		{
			component.Enable();
		}
		return component;
	}
}
