/*
 * Pools one ObjectPoolEntry for each ground template name listed in the injected
 * IGenerateAreaModel, then refreshes the pool and announces completion. GameObjectPoolController
 * runs Execute on the STORE_ALL_AREA_INFO message, so the area model's name list and pool count
 * must be filled before that message is sent.
 */
using UnityEngine;
using Command;

public class AddGroundTemplatesToObjectPoolCommand : ICommand {

 	[IoC.Inject] public ObjectPoolModel model { private get; set; }

 	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
 
 	private const string   DIR = "Prefabs/GroundTemplates/";
 	
	public AddGroundTemplatesToObjectPoolCommand(){}
	
	public void Execute()
	{
		for (int i = 0; i < generateAreaModel.groundTemplateNames.Count; i++)
		{
			string itemName = generateAreaModel.groundTemplateNames[i];
			Create(itemName, generateAreaModel.groundTemplateAreaPoolCount);
		}
		// This calls UpdateObjectPool rather than BuildObjectPool. GROUND_TEMPLATES_POOLED is
		// broadcast only after the update, even when the name list is empty.
		model.UpdateObjectPool();
		Messenger.Broadcast("GROUND_TEMPLATES_POOLED");
	}
	
	private void Create(string type, int count = 2) 
	{ 
		ObjectPoolEntry entry = new ObjectPoolEntry();
		
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		
		model.AddObjectPoolEntry( entry ); 
	} 
	
}
