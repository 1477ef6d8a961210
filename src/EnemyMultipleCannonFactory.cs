/*
 * Fires four straight coconut projectiles from one enemy point. Each one ends 5 units away along
 * +x, -x, +z or -z. All four are gathered under a new empty GameObject, which is returned as the
 * group.
 */
using UnityEngine;

public class EnemyMultipleCannonFactory 
{
	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition) { 
		GameObject coconutGroup = new GameObject();

		// Example: an enemy at (0, 1, 0) gives end points (5, 1, 0), (-5, 1, 0), (0, 1, 5) and (0,
		// 1, -5); y never changes.
		for (int i = 0; i < 4; i++) {
			float xPos = enemyPosition.x;
			float yPos = enemyPosition.y;
			float zPos = enemyPosition.z;
			switch(i) {
			case 0:
				xPos += 5;
				break;
			case 1:
				xPos -= 5;
				break;
			case 2:
				zPos += 5;
				break;
			case 3:
				zPos -= 5;
				break;
			}
			
			Vector3 endPosition = new Vector3(xPos, yPos, zPos);
			CreateCannon(coconutGroup, enemyPosition, endPosition);
		}
		return coconutGroup;
	}

	private void CreateCannon(GameObject parent, Vector3 startPosition, Vector3 endPosition) {
		GameObject coconut = ObjectPoolModel.instance.GetObjectForType("Coconut", false);
		// Parenting each projectile to the group lets the caller handle all four through the one
		// returned object.
		coconut.transform.parent = parent.transform;
		EnemyStraitProjectile coconutProjectile = coconut.GetComponent<EnemyStraitProjectile>();
		coconutProjectile.startPosition = startPosition;
		coconutProjectile.endPosition = endPosition;
		coconutProjectile.objectPoolName = "Coconut";
		coconutProjectile.Init();
	}
	
}
