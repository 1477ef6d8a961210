/*
 * Places the current area moveArea units further along z than the previous area; when there is no
 * previous area, it announces the first area instead.
 */
using UnityEngine;
using Command;
using IoC;

public class PositionNewAreaCommand : ICommand {
	
	[Inject]
	public AreaModel model{
		private get;
		set;
	}

	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}
	
	public void Execute ()
	{
		if(generateAreaModel.previousArea != null)
		{
			float x = generateAreaModel.previousArea.position.x;
			float y = generateAreaModel.previousArea.position.y;
			float z = generateAreaModel.previousArea.position.z;
			
			// Example: previous z 20 with moveArea 30 puts the new area at z 50, keeping x and y.
			z += model.moveArea; 
			
			Vector3 position = new Vector3(x,y,z);
			generateAreaModel.currentArea.position = position;
		}
		else
		{
			Messenger.Broadcast("FIRST_AREA_CREATED");
		}
	}
}
