/*
 * Turns the player to face a target point, with a gate flag that outside events close and reopen;
 * while the gate is closed, Execute does nothing.
 */
using UnityEngine;
using IoC;
using Command;

public class RotatePlayerCommand : ICommand 
{
	[Inject]
	public PlayerModel model{ private get; set;}

	public Vector3 pos{ private get; set;}
	public bool lookAtProjectile{ private get; set;}

	private bool rotatePlayer = true;

	public void Execute()
	{
		if(rotatePlayer)
		{
			Vector3 lookTarget = pos;

			if(lookAtProjectile)
			{
				float projectileZpos = model.playerInGame.transform.position.z + 5f;
				lookTarget = new Vector3(pos.x, pos.y, projectileZpos);
			}

			// Zeroing y before LookAt tilts the player toward ground level; the added 180° x and z
			// rotation restores the flipped orientation used at placement.
			lookTarget.y = 0f;
			model.playerTransform.LookAt(lookTarget);
		
			model.playerTransform.Rotate(new Vector3(180f, 0f, 180f));
		}
	}

	public void ResetPlayerRotate()
	{
		rotatePlayer = false;

	}

	public void AllowRotate()
	{
		rotatePlayer = true;
	}
}
