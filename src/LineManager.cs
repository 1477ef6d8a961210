/*
 * Draws white lines between targeted actors during one touch, with one LineRenderer per target.
 * Each new line starts at its target, and its end follows the touch via a raycast in Tick. When
 * the target count reaches comboModel's maximum, all lines turn red and the following stops.
 * TOUCH_ENDED destroys every renderer with its material, returns circles to the pool and resets
 * the counters. Listeners are added in the constructor, so comboModel must be injected before the
 * first ACTOR_TARGETED arrives.
 */
using UnityEngine;
using System.Collections.Generic;

public class LineManager : ITickable
{	
	[IoC.Inject]
	public ComboModel comboModel { private get; set; }

	private const float LINE_WIDTH = 0.15f;

	public LineManager()
	{
		lines = new List<LineRenderer>();
		circles = new List<GameObject>();
		linePositions = new Dictionary<int, Vector3>();
		lineAmount = 0;

		Messenger.AddListener("TOUCH_ENDED", TouchEnded);
		Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", StartDrawLine);
	}

	private void SetDefaultValues()
	{
		lines.Clear();
		circles.Clear();
		linePositions.Clear();
		lineAmount = 0;
		startDrawingLine = false;
	}

	private void CreateLineRenderer()
	{
		var color = Color.white;
        var lineObj = new GameObject();
        var lr = lineObj.AddComponent<LineRenderer>();
        // Each line gets its own material instance, which TouchEnded destroys explicitly along
        // with the line object.
        lr.material = new Material(Shader.Find("Unlit/Transparent Colored"));
        lr.SetColors(color, color);
        lr.SetWidth(LINE_WIDTH,LINE_WIDTH);
        lr.SetVertexCount(2);
        lr.SetPosition(0, Vector3.zero);
        lr.SetPosition(1, Vector3.zero);
        lineObj.layer = LayerModel.LINE_LAYER;
		lines.Add(lr);
	}

	private void TouchEnded()
	{
		var count = lines.Count;
		for(int i = 0; i < count; i++)
		{
			lines[i].SetVertexCount(0);
			Object.Destroy(lines[i].material);
			Object.Destroy(lines[i].gameObject);
		}

		count = circles.Count;
		for(int i = 0; i < count; i++)
		{
			ObjectPoolModel.instance.PoolObject(circles[i], null);
		}

		SetDefaultValues();
	}

	private void StartDrawLine(ActorTargeted actorTargeted)
	{
		var pos = actorTargeted.position;
		CreateLineRenderer();
        DrawCirle(pos);
        // The newest renderer starts at this target; its end is later set by the raycast or by the
        // next target in the chain.
        var lr = lines[lines.Count-1];
        lr.SetPosition(0,pos);
        linePositions[lineAmount] = pos;
        lineAmount++;
		// COMBO_COUNT carries the number of targets hit so far in this touch, starting at 1.
		Messenger.Broadcast("COMBO_COUNT", lineAmount);
		startDrawingLine = true;

		// With a maximum of 3, the third target recolours all lines red and snaps the last line's
		// end to the last raycast touch point.
		if(lineAmount >= comboModel.GetMaxCombo())
		{
			StopLineDrawing();
		}

		var pointIndex = 0;
		var count = lines.Count;
		for(int i = 0; i < count; i++)
		{
			lines[i].SetPosition(0, linePositions[pointIndex]);
			pointIndex++;
			if(linePositions.ContainsKey(pointIndex))
			{
				lines[i].SetPosition(1, linePositions[pointIndex]);
			}
		}
	}

	public void Tick(float delta)
	{
		RayCast();
	}
	
	private void RayCast()
	{
		if(startDrawingLine)
		{
			// Uses the first touch, falling back to the mouse only in the editor; a raycast that
			// misses leaves the line end unchanged for that frame.
			if(Input.touchCount > 0)
			{
				var touch = Input.GetTouch(0);
				var ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit))
				{
					touchPosition = hit.point;
					DrawLine(touchPosition);
				}
			}
			else if(Application.isEditor)
			{
				var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit))
				{
					touchPosition = hit.point;
					DrawLine(touchPosition);
				}
			}
		}
	}

	private void DrawLine(Vector3 pos)
	{
        // Only called once StartDrawLine has created at least one line, and it always moves the
        // newest line's end.
        var lr = lines[lines.Count - 1];
        lr.SetPosition(1, pos);
	}

	private void DrawCirle(Vector3 pos)
	{	
	}

	private void StopLineDrawing()
	{
		var color = Color.red;

		var count = lines.Count;
		for(int i = 0; i < count; i++)
		{
			lines[i].SetColors(color, color);
		}

		startDrawingLine = false;
		DrawLine(touchPosition);
	}
	
	private List<LineRenderer> lines;
	private List<GameObject> circles;
	private Dictionary<int, Vector3> linePositions;
	private int lineAmount;
	private bool startDrawingLine;
	private Vector3 touchPosition;
}
