/*
 * Throws queued projectiles one at a time. Execute only arms throwProjectile. Update, called once
 * per tick, creates the next queued projectile through the factory and removes it from the model.
 * Throws are spaced by DELAY_AMOUNT ticks until the queue is empty.
 */
using UnityEngine;

public class FireProjectileCommand : Command.ICommand
{
	private const int DELAY_AMOUNT = 4;

	[IoC.Inject]
	public IPlayerProjectileFactory playerProjectileFactory { private get; set; }

	[IoC.Inject]
	public PlayerProjectileModel model { private get; set; }

	private bool throwProjectile;
	private int delay;
	
	public void Execute()
	{
		throwProjectile = true;
	}

	public void Update()
	{
		// Trace: a throw sets delay to 4, the next four ticks count it down to 3, 2, 1 and 0, and
		// the fourth of those ticks throws again.
		if (delay > 0)
		{
			--delay;
		}
		
		if (throwProjectile)
		{
			if (!model.ProjectilesEmpty())
			{
				if (delay == 0)
				{
					Throw();
					delay = DELAY_AMOUNT;
				}
			}
			else
			{
				// An empty queue disarms firing and clears the delay, so after the next Execute a
				// throw happens on the very next tick.
				throwProjectile = false;
				delay = 0;
			}
		}
	}

	private void Throw()
	{
		PlayerProjectile projectile = model.GetProjectile();
		playerProjectileFactory.Create(projectile);
		model.RemoveProjectile(projectile);
	}
}
