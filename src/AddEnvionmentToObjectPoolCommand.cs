/*
 * Adds the single CannonGunBomb environment prefab to the injected ObjectPoolModel. The count of
 * one is passed explicitly, so Create's default of five does not apply.
 */
using UnityEngine;
using System;
using Command;

public class AddEnvionmentToObjectPoolCommand : ICommand {

 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Environment/";
 	
	public AddEnvionmentToObjectPoolCommand(){}
	
	public void Execute()
	{
 		Create("CannonGunBomb", 1);
	}
	
	private void Create(string type, int count = 5) 
	{ 
		ObjectPoolEntry entry = new ObjectPoolEntry();
		
		// A null load result makes the prefab.name read below throw.
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 
	
}
