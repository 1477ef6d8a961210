/*
 * Registers the in-game sound effect prefabs with the injected ObjectPoolModel, one entry per
 * resource name with its own count. Execute calls Create for each name in turn. Create loads the
 * prefab from the Resources folder under DIR, wraps it in an ObjectPoolEntry named after the
 * loaded prefab, and hands it to the model. GameObjectPoolController runs this command before it
 * calls BuildObjectPool, so the entries must already be in place by then.
 */
using UnityEngine;
using Command;
 
public class AddAudioEffectsToObjectPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	/// <summary>
 	/// Resource path prefix that Create prepends to each name, so "Coin" loads
 	/// "Prefabs/Audio/Effects/Coin".
 	/// </summary>
 	private const string		DIR			= "Prefabs/Audio/Effects/";
 	
	public AddAudioEffectsToObjectPoolCommand(){}
	
	public void Execute()
	{
 		
 		//player
 		Create("PistolPop", 6);
		
		Create("Coin", 				10);
 		Create("CoinLarge", 		2);
		Create("EnemyProjectileThrow", 3);
		Create("WitchDoctorDisappear", 2);
		
		Create("TikiTransformation", 3);
		Create("TikiTransformationLava", 3);
		Create("PowerUpStart", 1);
		Create("PowerUpCountDown", 1);
		Create("PowerUpEnd", 1);
		
		Create("CoconutFire", 3);
		Create("StaticDouble", 3);
		Create("ExplodingBarrelAudio", 1);
		Create("CrateSmash", 2);
		Create("BarrelSmash", 2);
		Create("BoomSplat", 1);
		Create("TrapdoorOpen", 2);
		Create("TrapdoorClose", 2);
		
		
		Create("ContinueAudio", 1);
		Create("PurchasedAudio", 1);
		Create("MissionGoalComplete", 1);
		Create("MissionSetComplete", 1);
		
		// other
		Create("Footsteps1", 1);
		Create("Footsteps2", 1);
		Create("Footsteps3", 1);
		Create("Footsteps4", 1);
		Create("ActorTargeted1", 1);
		Create("ActorTargeted2", 1);
		Create("ActorTargeted3", 1);
 		Create("ActorTargeted4", 1);
 		Create("ActorTargeted5", 1);
 		Create("ActorTargeted6", 1);
		Create("CactusHitAudio", 3);
		Create("MonkeyHit", 1);
		Create("CoinCollectorHit", 1);
		Create("HighScore", 1);
		Create("LavaTouch", 1);
		Create("BananaSlice", 3);
		Create("CoconutSlice", 3);
		Create("MysteryBox", 1);
		Create("Combo1", 1);
 		Create("Combo2", 1);
 		Create("Combo3", 1);
		Create("BannerAppear", 1);
		Create("AreaBannerAppear", 1);
		Create("AreaBannerDisappear", 1);
		Create("PlayerHitByProjectile", 1);
		Create("StartGameSound", 1);
		Create("TreasureChestOpenPositive", 1);
		Create("TreasureChestOpenNegative", 1);
		Create("RockHammerHit", 2);
		Create("MultiplierPowerUpHit", 1);
		Create("CoinHookPowerUp", 1);
		Create("CutlassSwipe", 1);
		Create("CutlassPowerUp", 1);
		Create("PistolOneHitShot", 6);
		Create("PistolCannon",6);
		Create("DifficultyBanner",1);
	}
	
	/// <summary>
	/// Resources.Load returns null when nothing exists at the path, and the as-cast also gives null
	/// for an asset that is not a GameObject. Either way prefab.name then throws, so Execute stops
	/// and none of the later names are added. The entry's name comes from the loaded prefab, not
	/// from the type argument.
	/// </summary>
	private void Create(string type, int count = 1) 
	{ 
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		
		ObjectPoolEntry entry = new ObjectPoolEntry();
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 
	
}
