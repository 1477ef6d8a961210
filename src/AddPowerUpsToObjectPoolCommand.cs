/*
 * Registers the nine in-game power-up prefabs with the injected ObjectPoolModel, each with a count
 * of one, which matches Create's default. A name that does not load a GameObject throws at
 * prefab.name before the later power-ups are added.
 */
using UnityEngine;
using Command;
 
public class AddPowerUpsToObjectPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/InGamePowerUps/";
 	
	public AddPowerUpsToObjectPoolCommand(){}
	
	public void Execute()
	{
		Create("PowerUpCutlas", 1);
		Create("PowerUpEnemiesDieOnOneHit", 1);
		Create("PowerUpDestroyBombAndShield", 1);
		Create("PowerUpCoinArea", 1);
		Create("PowerUpCoinMagnet", 1);
		Create("PowerUpMysteryBox", 1);
		Create("PowerUpRuby", 1);
		Create("PowerUpMultiplier", 1);
		Create("PowerUpPlayerProjectileBomb", 1);
	}
	
	private void Create(string type, int count = 1) 
	{ 
		ObjectPoolEntry entry = new ObjectPoolEntry()
			;
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 
	
}
