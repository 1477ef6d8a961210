/*
 * Registers object pool entries for a fixed list of actor prefabs loaded from Resources under
 * Prefabs/Actors/, five instances each by default, each entry named after its loaded prefab.
 */
using UnityEngine;


public class AddActorsToObjectPoolCommand : Command.ICommand
{
    private const string DIR                = "Prefabs/Actors/";
	[IoC.Inject] 		public ObjectPoolModel 			model								{ private get; set; }

	public void Execute()
	{
		Create ("Barrel");
		Create ("ExplodingBarrel");
		Create ("ActorSplat");
		Create ("TreasureChest");
		Create ("SmashableCrate");
		Create ("ShakingCactus");
	}

	private void Create(string type, int count = 5)
	{
		ObjectPoolEntry entry;
		entry 						= new ObjectPoolEntry();
		// The as-cast yields null if the asset is missing or is not a GameObject, and reading
		// prefab.name then throws.
		var prefab					= Resources.Load(DIR + type) as GameObject;
		entry.Prefab 				= prefab;
		entry.Count					= count;
		entry.name					= prefab.name;
		model.AddObjectPoolEntry(entry);		
	}
}
