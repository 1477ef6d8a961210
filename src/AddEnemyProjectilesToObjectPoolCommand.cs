/*
 * Adds the Banana and Coconut enemy projectile prefabs to the injected ObjectPoolModel with a
 * count of seven each. Create loads each one from DIR, names the entry after the loaded prefab,
 * and throws if nothing loads.
 */
using UnityEngine;
using Command;
 
public class AddEnemyProjectilesToObjectPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Projectiles/Enemy/";
 	
	public AddEnemyProjectilesToObjectPoolCommand(){}
	
	public void Execute()
	{
		Create("Banana",     		7);
		Create("Coconut",			7);
		
	}
	
	private void Create(string type, int count = 7) 
	{ 
		ObjectPoolEntry entry = new ObjectPoolEntry();
		
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 
	
}
