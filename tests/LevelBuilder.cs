using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level content a game-scene test needs, which the game's scene would hold: the components of
/// the prefabs that a run pools (actors, coins, the cork, the hero's pistol), and areas with their
/// actor markers under GenerateRandomAreaMediator.areas, the first in the host's blank placeholder
/// area, on its blank ground template.
/// </summary>
public static class LevelBuilder
{
	/// <summary>Gives the prefabs their components; call before the game scene loads.</summary>
	public static void Prefabs()
	{
		Prefab<ParticleSystem>("Prefabs/Effects/SmokeTrailEffect", false);
		Prefab<EnemyBomb>("Prefabs/Actors/Enemies/Bombs/Bomb", true);
		Prefab<CoinTouchObject>("Prefabs/Coins/SmallCoin", true);
		Prefab<CoinTouchObject>("Prefabs/Coins/LargeCoin", true);
		foreach (string powerUp in new[] { "Cutlas", "EnemiesDieOnOneHit", "DestroyBombAndShield", "CoinArea", "CoinMagnet", "MysteryBox", "Ruby", "Multiplier", "PlayerProjectileBomb" })
			Prefab<InGamePowerUp>("Prefabs/InGamePowerUps/PowerUp" + powerUp, true);
		Prefab<Renderer>("Prefabs/Projectiles/Player/PlayerCorkProjectile", false);
		Prefab<PlayerCorkProjectile>("Prefabs/Projectiles/Player/PlayerCorkProjectile", false);
		// The enemies' coconut (the rock's too), two seconds in flight.
		Prefab<EnemyCurvingProjectile>("Prefabs/Projectiles/Enemy/Coconut", true).speedList = new List<int> { 4 };
		// The default hero's pistol, cork and cutlass holders.
		string hero = "Prefabs/PlayerCharacters/CH_HER_EricPirate";
		PlayerCharacterObject player = Prefab<PlayerCharacterObject>(hero, false);
		player.pistol = Part(hero, "pistol");
		player.pistolCork = Part(player.pistol.name, "cork");
		player.cutlassHand = Part(hero, "hand");
		player.cutlassBody = Part(hero, "body");
	}

	/// <summary>A placeholder part under a placeholder prefab, both assets.</summary>
	static GameObject Part(string path, string name)
	{
		GameObject part = (GameObject)Resources.Load(path + "/" + name);
		part.transform.parent = ((GameObject)Resources.Load(path)).transform;
		return part;
	}

	static T Prefab<T>(string path, bool touchable) where T : Component
	{
		GameObject prefab = (GameObject)Resources.Load(path);
		if (touchable && prefab.GetComponent<BoxCollider>() == null) prefab.AddComponent<BoxCollider>();
		return prefab.GetComponent<T>() ?? prefab.AddComponent<T>();
	}

	/// <summary>Call on the frame the game scene is loaded, before its first frame: an area of the
	/// rotation needing kills to end, with an actor of each type at x = -2, 0, 2, ...</summary>
	public static GameObject Area(Host host, int kills, params ActorType[] actors)
	{
		GenerateRandomAreaMediator generator = host.Find<GenerateRandomAreaMediator>(null);
		// The first fills the host's blank placeholder area, which would hold a run with nothing to touch.
		Transform blank = generator.areas.transform.Find("BlankArea");
		GameObject area = blank != null ? blank.gameObject : new GameObject();
		area.transform.parent = generator.areas.transform;
		area.name = "Area" + (generator.areas.transform.childCount - 1);
		AreaMediator mediator = area.GetComponent<AreaMediator>() ?? area.AddComponent<AreaMediator>();
		mediator.groundTemplate = (GameObject)Resources.Load(SceneScripts.Ground);
		mediator.killsNeededToEndArea = kills;
		for (int i = 0; i < actors.Length; i++) {
			GameObject marker = new GameObject("Actor" + i);
			marker.transform.parent = area.transform;
			marker.transform.localPosition = new Vector3(2 * i - 2, 0, 0);
			ActorData data = new ActorData { actorType = actors[i] };
			marker.AddComponent<ActorGeneratorMediator>().actorLevelData = new ActorLevelData {
				areaDataChangedByAreaStepper = new List<AreaListData> { new AreaListData { actorDataList = new List<ActorData> { data } } }
			};
		}
		return area;
	}

	/// <summary>Call as Area: a tutorial area, for the step of its place in the list.</summary>
	public static GameObject TutorialArea(Host host)
	{
		GenerateRandomAreaMediator generator = host.Find<GenerateRandomAreaMediator>(null);
		GameObject area = new GameObject("TutorialArea" + generator.tutorialAreas.Count);
		area.transform.parent = generator.transform;
		area.AddComponent<TutorialAreaMediator>().groundTemplate = (GameObject)Resources.Load(SceneScripts.Ground);
		generator.tutorialAreas.Add(area);
		return area;
	}

	/// <summary>One touch that begins on the first object, moves over the others and ends on the last,
	/// a frame on each: the touch managers read it from Input, through Camera.main.</summary>
	public static void Touch(Host host, params GameObject[] targets)
	{
		for (int i = 0; i < targets.Length; i++) {
			Vector3 point = Camera.main.WorldToScreenPoint(targets[i].transform.position);
			Input.SetTouches(new Touch { position = new Vector2(point.x, point.y), phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved });
			host.Frame();
			if (i == targets.Length - 1) {
				Input.SetTouches(new Touch { position = new Vector2(point.x, point.y), phase = TouchPhase.Ended });
				host.Frame();
			}
		}
		Input.SetTouches();
	}
}
