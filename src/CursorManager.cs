/*
 * Shows a pooled touch-cursor particle effect where the player touches, and hides and clears it
 * when the touch ends, the player moves to a new area, an enemy projectile is destroyed or the
 * game resumes. OnInject registers the listeners and takes the cursor from the pool once,
 * collecting its direct children's particle systems so that all of them share a start lifetime of
 * 0.5.
 */
using UnityEngine;
using System.Collections.Generic;

public class CursorManager : IoC.IInitialize
{
    public void OnInject()
    {
		Messenger.AddListener<GameObject, Vector3>("TOUCHED", ScreenTouched);
		Messenger.AddListener("TOUCH_ENDED", TouchEnded);
		Messenger.AddListener("MOVE_TO_NEW_AREA", TouchEnded);
		Messenger.AddListener("ENEMY_PROJECTILE_DESTROYED", TouchEnded);
		Messenger.AddListener("RESUME_GAME", TouchEnded);
		
		SetUpCursor();
    }

	private void ScreenTouched(GameObject touchedObject, Vector3 hitPoint)
    {
		// Touches that land on an enemy projectile neither move the cursor nor make the player
		// look.
		var enemyProjectile = touchedObject.GetComponent<EnemyProjectileBase>();

		if(enemyProjectile == null)
		{
	        // The cursor sits one unit above and one unit toward negative z of the hit point; for
	        // example, a hit at (2,3,5) gives a local position of (2,4,4).
	        cursor.transform.localPosition = new Vector3(hitPoint.x, hitPoint.y + 1, hitPoint.z - 1);
	        cursor.SetActive(true);

			Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", hitPoint);
		}
    }

	private void SetUpCursor()
	{
		cursor = ObjectPoolModel.instance.GetObjectForType("TouchCursor", false);
		cursor.layer = LayerModel.LINE_LAYER;
		cursor.particleSystem.Stop();
		cursor.SetActive(false);
		
		particles = new List<ParticleSystem>();
		
		var childCount = cursor.transform.childCount;
		// Only direct children are visited, each contributing its ParticleSystem so its lifetime
		// follows the root.
		for(int i = 0; i < childCount; i++)
		{
			var child 		= cursor.transform.GetChild(i);
			var particle 	= child.GetComponent<ParticleSystem>();
			particles.Add(particle);
		}

		StandardLife();
	}

	private void TouchEnded()
	{
		cursor.particleSystem.Stop();
		// Clear removes particles already emitted so they don't reappear when the cursor is next
		// activated.
		cursor.particleSystem.Clear();
		cursor.SetActive(false);
	}

	private void StandardLife()
	{
		UpdateParticleLife(0.5f);
	}
	
	private void UpdateParticleLife(float lifetime)
	{	
		cursor.particleSystem.startLifetime = lifetime;
		
		foreach(var particle in particles)
		{
			particle.particleSystem.startLifetime = lifetime;
		}
	}

	private GameObject cursor;
	private List<ParticleSystem> particles;
}
