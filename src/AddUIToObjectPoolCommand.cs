/*
 * Fills the injected ObjectPoolModel with UI items: one prefab loaded from Prefabs/UI and two
 * sprites built in code from the injected AtlasModel's atlas. Both paths end with an
 * ObjectPoolEntry added to the model.
 */
using UnityEngine;
using Command;
 
public class AddUIToObjectPoolCommand : ICommand {
 
 	[IoC.Inject] public ObjectPoolModel model { private get; set; }
	[IoC.Inject] public AtlasModel atlasModel { private get; set; }
	
 	private const string		DIR			= "Prefabs/UI/";
 	
	public AddUIToObjectPoolCommand(){}
	
	public void Execute()
	{
		
		Create("TouchCursor", 1);
		CreateNGUISprite("Hand", 1);
		CreateNGUISprite("Target", 6);
	}
	
	/// <summary>
	/// Creates a new GameObject in the scene to serve as the pool template instead of loading a
	/// prefab. The type argument becomes both the object name and the sprite name, so the atlas
	/// must contain sprites called Hand and Target.
	/// </summary>
	private void CreateNGUISprite(string type, int count)
	{
		GameObject item			= new GameObject();
		item.name				= type;
		item.layer				= LayerModel.NGUI_LAYER; // ui
		
		UISprite sprite			= item.AddComponent<UISprite>();
		sprite.atlas			= atlasModel.graphicsReferenceAtlas;
		sprite.spriteName		= type;
		
		ObjectPoolEntry entry	= new ObjectPoolEntry();
		entry.Prefab			= item;
		entry.Count				= count;
		entry.name				= item.name;
		
		model.AddObjectPoolEntry( entry ); 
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
