/*
 * Registers a smaller set of sound effect prefabs with the injected ObjectPoolModel: mostly names
 * also listed in AddAudioEffectsToObjectPoolCommand, plus four SelectTick entries.
 * MenuObjectPoolController runs it before the music command and then builds the pool.
 */
using UnityEngine;
using Command;
 
public class AddMenuAudioEffectsToObjectPoolCommand : ICommand
{
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
 
 	private const string		DIR			= "Prefabs/Audio/Effects/";
 	
	public AddMenuAudioEffectsToObjectPoolCommand(){}
	
	public void Execute()
	{
		Create("ContinueAudio", 1);
		Create("PurchasedAudio", 1);
		Create("MissionGoalComplete", 1);
		Create("MissionSetComplete", 1);
		Create("SelectTick", 4);
		Create("MysteryBox", 1);
		Create("StartGameSound", 1);
		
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
