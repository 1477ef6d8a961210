/*
 * Places a pooled totem pillar under the given parent at the given local position and initialises
 * it with coin dropping on. It then asks for four spiked totem blocks around the pillar. The
 * blocks are not built here: each one is described as an ActorData, wrapped in level data and
 * broadcast as ADD_ACTOR for a listener to create.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyTotemPillaFactory : IActorFactory {
	public IActor Create(ActorData actorData) {
		GameObject enemyTotemPilla = ObjectPoolModel.instance.GetObjectForType("EnemyTotemPilla", false);
		enemyTotemPilla.transform.parent = actorData.parent;
		enemyTotemPilla.transform.localPosition = actorData.position;
		EnemyTotemPilla totemPilla = enemyTotemPilla.GetComponent<EnemyTotemPilla>();
		totemPilla.actorType = actorData.actorType;
		totemPilla.dropCoin = true;
		totemPilla.coinOffset = Vector3.zero;
		totemPilla.objectPoolName = "EnemyTotemPilla";
		totemPilla.Init();

		float xValue = enemyTotemPilla.transform.localPosition.x;
		float zValue = enemyTotemPilla.transform.localPosition.z;

		// There are two anchor points at a fixed height of 1.5, one unit below and one unit above
		// the pillar on z. Each anchor gets blocks of radius 1 and 2, making four in total.
		// Example: a pillar at local (3, 0, 10) anchors at (3, 1.5, 9) and (3, 1.5, 11).
		Vector3 bottomPosition = new Vector3(xValue, 1.5f, zValue - 1);
		CreateTotemBlockSpikes(enemyTotemPilla, bottomPosition, 1);
		CreateTotemBlockSpikes(enemyTotemPilla, bottomPosition, 2);

		Vector3 upPosition = new Vector3(xValue, 1.5f, zValue + 1);
		CreateTotemBlockSpikes(enemyTotemPilla, upPosition, 1);
		CreateTotemBlockSpikes(enemyTotemPilla, upPosition, 2);
		return totemPilla;
	}

	private void CreateTotemBlockSpikes(GameObject actor, Vector3 position, float radius) {
		BombData bombData = new BombData();
		// The pillar's transform is stored as the orbit centre, together with the given radius.
		bombData.orbitTransform = actor.transform;
		bombData.radius = radius;

		ActorData actorData = new ActorData();
		actorData.actorType = ActorType.TotemBlockSpiked;
		actorData.position = position;
		actorData.bombData = bombData;

		List<ActorData> actorDataList = new List<ActorData>();
		actorDataList.Add(actorData);

		AreaListData areaListData = new AreaListData();
		areaListData.actorDataList = actorDataList;

		// Each block is sent on its own, as a single-actor list inside a single-area list, with an
		// area stepper of 1.
		List<AreaListData> areaDataChangedByAreaStepper = new List<AreaListData>();
		areaDataChangedByAreaStepper.Add(areaListData);

		ActorLevelData actorLevelData = new ActorLevelData();
		actorLevelData.elementAreaStepper = 1;
		actorLevelData.areaDataChangedByAreaStepper = areaDataChangedByAreaStepper;
		Messenger.Broadcast<ActorLevelData>("ADD_ACTOR", actorLevelData);
	}

}
