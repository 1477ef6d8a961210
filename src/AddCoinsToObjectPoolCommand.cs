/*
 * Adds the small and large coin prefabs to the injected ObjectPoolModel with counts of 28 and 2.
 * Each becomes one ObjectPoolEntry named after its loaded prefab.
 */
using UnityEngine;
using Command;
 
public class AddCoinsToObjectPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Coins/";
 	
	public AddCoinsToObjectPoolCommand(){}
	
	public void Execute()
	{
		Create("SmallCoin",   28);
		Create("LargeCoin",  2);
		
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
