/*
 * Drives one fragment of a broken enemy projectile. On each enable it clears its physics state,
 * pushes every rigidbody within 5 units with an explosion force, and starts a coroutine that
 * returns it to the object pool after one or two seconds. Until then FixedUpdate adds a force
 * chosen by movement: sideways drift for Left and Right, or backward drift, a random sideways push
 * and spin for High.
 */
using UnityEngine;
using System.Collections;

public class EnemyExplodingProjectile : MonoBehaviour
{
	// PUBLIC
	public ExplodingMovement movement;
	
	// PRIVATE
	private Vector3 dir;
    private string objectPoolName;
	private float radius = 5.0f;
	private float power = 35.0f;
	
	public void OnEnable()
	{
		// A pooled object keeps its old velocity and rotation, so they are zeroed before the new
		// blast.
		rigidbody.velocity = Vector3.zero;
	    rigidbody.angularVelocity = Vector3.zero;
		rigidbody.rotation = Quaternion.identity;
		transform.eulerAngles = new Vector3(90, 90, 0);

		var explosionPos = transform.position;
		var colliders = Physics.OverlapSphere(explosionPos, radius);

		float x = Random.Range(-1.0f, 1.0f);
		// Random sideways direction, used only by High movement in FixedUpdate.
		dir = new Vector3(x, 0, 0);

		foreach(Collider hit in colliders)
		{
			if (!hit) continue;

			if (hit.rigidbody)
		    {
				if (movement == ExplodingMovement.High)
				{
					// High uses double power with radius 0, which in Unity applies the full force
					// regardless of distance, and a larger upward modifier.
					hit.rigidbody.AddExplosionForce(power * 2, explosionPos, 0, 8.0f);
				}
				else
				{
			        hit.rigidbody.AddExplosionForce(power, explosionPos, radius, 3.0f);

				}
		    }
		}

		StartCoroutine(ClearUp());
	}
	
	public void FixedUpdate()
	{
		if (movement == ExplodingMovement.Left)
		{
			rigidbody.AddForce(Vector3.left	* 2);
		}
		else if (movement == ExplodingMovement.Right)
		{
			rigidbody.AddForce(Vector3.right * 2);
		}
		else if (movement == ExplodingMovement.High)
		{
			rigidbody.AddForce(Vector3.back * 4);
			rigidbody.AddForce(dir);
			rigidbody.AddTorque(Vector3.up * 100);
		}
	}
	
	private IEnumerator ClearUp()
	{
		if (movement == ExplodingMovement.High)
		{
			yield return new WaitForSeconds(1);
		}
		else
		{
			yield return new WaitForSeconds(2);
		}

        if (objectPoolName == null)
        {
            // The object's own name is used as the pool key when none was set.
            objectPoolName = gameObject.name;
        }
		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}
}
