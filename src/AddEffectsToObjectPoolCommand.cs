/*
 * Registers the visual effect prefabs under Prefabs/Effects with the injected ObjectPoolModel.
 * Execute calls Create once per effect name, each with its own count. Create loads the prefab,
 * wraps it in an ObjectPoolEntry named after the prefab, and adds it to the model. A name that
 * loads no GameObject throws at prefab.name and halts the rest of the list.
 */
using UnityEngine;
using Command;
 
public class AddEffectsToObjectPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Effects/";
 	
	public AddEffectsToObjectPoolCommand(){}
	
	public void Execute()
	{
 		
		Create("EnemyHitEffect",   6);
		Create("SmokeTrailEffect", 7);
		Create("BarrelHitEffect",  5);
		Create("PlayerBombExplosionEffect", 5);

		Create("EnemyDisappearEffect", 5);
		Create("EnemyMageChangePositionEffect", 3);
		Create("ExplodingBarrelEffect", 5);

		Create("TikiChangeStateEffect", 5);
		Create("TikiChangePoofEffect", 5);

		Create("CoinPickUpEffect", 6);

		Create("ComboFirework", 3);

		// RockHitEffect has the largest count here, 12. Every other effect is between 2 and 10.
		Create("RockHitEffect", 12);
		Create("StaticDoubleHitEffect", 5);

		Create("ProjectileTornado", 5);
		Create("PowerUpEffect", 2);
		
		Create("PlayerCharacterSmokeTrail", 2);
		Create("CannonSmoke", 5);
		Create("CactusHit", 5);
		Create("TikiTotemSpikeHit", 5);

		Create("PlayerCharacterCutlassSlash", 2);

		Create("AreaSkipEffect", 10);
		Create("CoconutExplodingLeft", 5);
		Create("CoconutExplodingRight", 5);
		Create("BananaExplodingLeft", 7);
		Create("BananaExplodingRight", 7);
		Create("OneHitExploding", 6);

		Create("EnemyProjectileHit", 5);
		
	}
	
	private void Create(string type, int count = 5) 
	{ 
		ObjectPoolEntry entry = new ObjectPoolEntry();
		
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 
	
}
