/*
 * Adds the three bomb enemy prefabs from DIR to the injected ObjectPoolModel with four each, using
 * the same load, wrap and add steps as the other pool commands.
 */
using UnityEngine;
using Command;
 
public class AddBombsToObjectPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Actors/Enemies/Bombs/";
 	
	public AddBombsToObjectPoolCommand(){}
	
	public void Execute()
	{
 		
 		Create("Bomb", 4);
 		Create("BombOrbit", 4);
 		Create("BombTranslate", 4);
	}
	
	/// <summary>
	/// If the path does not resolve to a GameObject, prefab is null and reading prefab.name throws.
	/// </summary>
	private void Create(string type, int count = 4) 
	{ 
		ObjectPoolEntry entry = new ObjectPoolEntry();
		
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 
	
}
