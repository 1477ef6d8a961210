/*
 * Adds the three player projectile prefabs to the injected ObjectPoolModel with a count of seven
 * each. It uses the same Create steps as the other pool commands: load from DIR, wrap in an
 * ObjectPoolEntry named after the prefab, and add to the model.
 */
using UnityEngine;
using Command;
 
public class AddPlayerProjectilesToObjetPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Projectiles/Player/";
 	
	public AddPlayerProjectilesToObjetPoolCommand(){}
	
	public void Execute()
	{
		Create("PlayerCorkProjectile",     		7);
		Create("PlayerBombProjectile",     		7);
		Create("PlayerOneHitProjectile",		7);
		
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
