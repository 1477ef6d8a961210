using UnityEngine;

/// <summary>
/// Bomb that moves back and forth between startPosition and endPosition, at a speed from
/// speedList by difficulty.
/// </summary>
public class EnemyBombTranslate : EnemyBomb
{
	private Vector3 target;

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

	public void Update()
	{
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, target, speed * Time.deltaTime);

		if (transform.localPosition == target)
		{
			target = target == endPosition ? startPosition : endPosition;
		}
	}
}
