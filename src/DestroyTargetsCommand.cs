/*
 * Returns every target marker to the pool under the "Target" key it was taken with, then empties
 * the target model so no pooled marker stays listed.
 */
using System.Collections.Generic;
using UnityEngine;
using IoC;

public class DestroyTargetsCommand : Command.ICommand 
{
	[Inject]
	public TargetModel model { private get; set; }
		
	public void Execute()
	{	
		foreach (KeyValuePair<Transform, GameObject> entry in model.GetTargets())
		{	
			//NGUI CODE
			ObjectPoolModel.instance.PoolObject(entry.Value, "Target");
		}
			
		model.ClearTargets();
	}
}
