/*
 * Registers each enemy prefab under Prefabs/Actors/Enemies with the injected ObjectPoolModel. Most
 * types get a count of six; EnemyStatic gets 12 and EnemyTrapDoor gets 18. Create uses the same
 * load, wrap and add steps as the other pool commands, and it throws at prefab.name if a path does
 * not resolve to a GameObject.
 */
using UnityEngine;
using Command;
 
public class AddEnemiesToObjectPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Actors/Enemies/";
 	
	public AddEnemiesToObjectPoolCommand(){}
	
	public void Execute()
	{
 		
 		Create("EnemyStatic", 				12);
 		Create("EnemyStaticDouble", 		6);
		Create("EnemyCannon",     			6);
 		Create("EnemyProjectileMage",     	6);
 		Create("EnemyShieldProjectile",     6);
		Create("EnemyShieldBombProjectile", 6);
 		Create("EnemyStaticShield",     	6);
		Create("EnemyStaticShieldBomb", 	6);
		Create("EnemyTrapDoor", 			18);
		Create("EnemyCoinCollector", 		6);
		Create("EnemyVenusFlyTrap", 		6);
		Create("EnemyExplodingPlant", 		6);
		Create("EnemyProjectile", 6);
		Create("EnemyTotemPilla", 6);
		Create("EnemyTotemBlockSpiked", 6);
		Create("EnemyBaboon", 6);
	}
	
	/// <summary>
	/// The default of six matches the most common count passed above.
	/// </summary>
	private void Create(string type, int count = 6) 
	{ 
		ObjectPoolEntry entry = new ObjectPoolEntry();
		
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 
	
}
