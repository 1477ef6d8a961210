/*
 * Adds one entry each for the three music prefabs under Prefabs/Audio/Music to the injected
 * ObjectPoolModel. Both GameObjectPoolController and MenuObjectPoolController run this command
 * before calling BuildObjectPool.
 */
using UnityEngine;
using Command;
 
public class AddMusicToObjectPoolCommand : ICommand
{
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Audio/Music/";
 	
	public AddMusicToObjectPoolCommand(){}
	
	public void Execute()
	{
		Create("GameMusic", 1);
		Create("MenuMusic", 1);
		Create("CoinRushMusic", 1);
	}
	
	private void Create(string type, int count = 1) 
	{ 
		ObjectPoolEntry entry = new ObjectPoolEntry();
		
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 	
}
