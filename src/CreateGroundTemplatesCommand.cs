/*
 * Prepares pooled ground templates. For each template name it takes groundTemplateAreaPoolCount
 * objects from the pool. Each object has its children combined, its combiner removed and a box
 * collider added, and is placed at z 11. At the end of the frame all of them are returned to the
 * pool.
 */
using UnityEngine;
using Command;
using System.Collections.Generic;
using IoC;
using System.Collections;

public class CreateGroundTemplatesCommand : ICommand {

	[Inject]
	public IGenerateAreaModel model{ protected get; set; }
	
	[Inject]
	public ObjectPoolModel objectPoolModel{ protected get; set; }
	
	public void Execute ()
	{
		// All templates are prepared at this same spot.
		Vector3 position = new Vector3(0,0,11);
		List<GameObject> groundTemplates = new List<GameObject>();
		List<string> names = model.groundTemplateNames;

		for (int i = 0; i < names.Count; i++) 
		{
			// Example: 3 names with a pool count of 2 prepare 6 objects.
			for (int a = 0; a < model.groundTemplateAreaPoolCount; a++) 
			{				
				GameObject ground = objectPoolModel.GetObjectForType(names[i], false);
				CombineChildrenExtended combined = ground.GetComponent<CombineChildrenExtended>();
				combined.Combine();
				GameObject.Destroy(combined);				
				AddBoxCollider(ground.transform);
				ground.transform.position = position;
				groundTemplates.Add(ground);
			}
		}
		//we want to allow the enmvironment to be created before hiding the ground templates.
		Coroutiner.StartCoroutine(HideGroundTemplates(groundTemplates));
	}

	void AddBoxCollider(Transform template)
	{
		GameObject boxCol = new GameObject();
        BoxCollider box = boxCol.AddComponent<BoxCollider>();
        // A 15 by 11 slab 1 unit thick; the centre at y -0.5 puts its top face at the template's
        // origin.
        box.size = new Vector3(15, 1, 11);
        box.center = new Vector3(0, -0.5f, 0);
		boxCol.transform.parent = template.transform;
		// Setting localPosition after parenting aligns the collider with the template.
		boxCol.transform.localPosition = Vector3.zero;
	}

	IEnumerator HideGroundTemplates(List<GameObject> groundTemplates)
	{
		yield return new WaitForEndOfFrame();
		for (int i = 0; i < groundTemplates.Count; i++) 
		{
			objectPoolModel.PoolObject(groundTemplates[i]);
		}
		// The list is emptied after every object has been returned to the pool.
		groundTemplates.Clear();
	}
}
