/*
 * Draws one polyline through the targeted points using a single LineRenderer on a holder object.
 * Each ACTOR_TARGETED adds that same renderer to lines again and grows its vertex count to
 * lineAmount + 2. Tick raycasts the touch every frame and writes the hit into vertex lineAmount.
 * After a target arrives, lineAmount increases at the end of that tick. TOUCH_ENDED clears the
 * vertices, destroys the holder and its material, then builds a fresh holder.
 */
using UnityEngine;
using System.Collections.Generic;

public class OneLineManager : ITickable
{	
	private const float LINE_WIDTH = 0.2f;
	
	public OneLineManager()
	{
		lines = new List<LineRenderer>();
		linePositions = new Dictionary<int, Vector3>();
		lineAmount = 0;
		
		// This builds the first holder, so a renderer exists before any touch has ended.
		SetDefaultValues();
		
		Messenger.AddListener("TOUCH_ENDED", TouchEnded);
		Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", StartDrawLine);
	}
	
	private void SetDefaultValues()
	{
		var color = Color.white;
		lineHolder = new GameObject();
		var lr = lineHolder.AddComponent<LineRenderer>();
		lr.material = new Material(Shader.Find("Particles/Additive"));
		lr.SetColors(color, color);
		lr.SetWidth(LINE_WIDTH,LINE_WIDTH);
		lineHolder.layer = LayerModel.LINE_LAYER;
		lines.Clear();
		linePositions.Clear();
		lineAmount = 0;
	}
	
	private void CreateLineRenderer()
	{
		var lr = lineHolder.GetComponent<LineRenderer>();
        // The first target gives 2 vertices, the second 3, so there is always one more vertex than
        // there are fixed points.
        lr.SetVertexCount(lineAmount + 2);
		lines.Add(lr);
	}
	
	private void TouchEnded()
	{
		// The same renderer is added once per target; the holder and its material go even when no
		// target was added.
		foreach(var line in lines)
		{
			line.SetVertexCount(0);
		}
		Object.Destroy(lineHolder.GetComponent<LineRenderer>().material);
		Object.Destroy(lineHolder);
		
		SetDefaultValues();
	}
	
	private void StartDrawLine(ActorTargeted actorTargeted)
	{	
		drawLine = true;
		CreateLineRenderer();
	}
	
	public void Tick(float delta)
	{
		RayCast();
	}
	
	private void RayCast()
	{
		if(Input.touchCount > 0)
		{
			var touch = Input.GetTouch(0);
			var ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				DrawLine(hit.point);
			}
		}
		else if(Application.isEditor)
		{
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				DrawLine(hit.point);
			}
		}
		
		// The increment comes after this tick's DrawLine, so the old index is pinned at the point
		// hit in the same tick as the target, and later ticks move the next vertex.
		if(drawLine == true)
		{
			lineAmount++;
			drawLine = false;
		}
	}
	
	private void DrawLine(Vector3 pos)
	{
		Debug.Log(pos);

		// On the first target's tick this sets vertex 0; from the next tick lineAmount is 1 and
		// vertex 1 follows the touch.
		if(lineAmount == 0 && lines.Count > 0)
		{
			var lr = lines[0];
			lr.SetPosition(0, pos);
		}
		
		linePositions[lineAmount] = pos;

		if(lines.Count > 0 && lineAmount > 0)
		{
			var lr = lines[lines.Count-1];
			lr.SetPosition(lineAmount, pos);
		}
	}
	
	private List<LineRenderer> lines;
	private Dictionary<int, Vector3> linePositions;
	private int lineAmount;
	private bool drawLine;
	private GameObject lineHolder;
}
