/*
 * Groups several straight projectiles as children. Destroying the group destroys each child
 * projectile first, then the group through the base class.
 */
using UnityEngine;

[AddComponentMenu("")]
public class EnemyMultipleProjectiles : EnemyProjectileBase 
{
    public override void Init()
	{
		base.Init();
	}

	public override void DestroyObject()
    {
		
		var transformCount = _transform.childCount;
        for(var i = 0; i < transformCount; i++)
		{
			var child = _transform.GetChild(i);
			var projectile = child.gameObject.GetComponent<EnemyStraitProjectile>();
			projectile.DestroyObject();
		}

        base.DestroyObject();
    }
}
