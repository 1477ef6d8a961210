using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Bomb that moves back and forth between startPosition and endPosition, at a speed from
/// speedList by difficulty.
/// </summary>
public class EnemyBombTranslate : EnemyBomb
{
	private float speed;
	private Vector3 target;

	public List<float> speedList;

	public DifficultyModel difficultyModel { private get; set; }

	public Vector3 startPosition { private get; set; }
	public Vector3 endPosition { private get; set; }

	public override void Init()
	{
		addToTileGrid = false;
		WorkOutSpeed();
		transform.localPosition = startPosition;
		target = endPosition;
		base.Init();
	}

	private void WorkOutSpeed()
	{
		// Same clamp as the spiked block: difficulty counts from 1 and higher levels take the last
		// entry.
		if (speedList.Count > 0)
		{
			int lastIndex = speedList.Count - 1;
			int p = difficultyModel.difficulty - 1;

			if (p < lastIndex) speed = speedList[p];
			else speed = speedList[lastIndex];
		}
	}

	public void Update()
	{
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, target, speed * Time.deltaTime);

		if (transform.localPosition == target)
		{
			target = target == endPosition ? startPosition : endPosition;
		}
	}
}
