/*
 * Raises the stored upgrade grade for one power-up by one step, up to Grade6, and broadcasts the
 * change.
 */
using UnityEngine;

public class UpgradePowerUpCommand : Command.ICommand
{
	[IoC.Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }

	public PowerUp powerUp { private get; set; }

	public void Execute()
	{
		SetPowerUpUpgrade(powerUp);
	}

	/// <summary>
	/// Public, so callers can pass a power-up directly without setting the property.
	/// </summary>
	public void SetPowerUpUpgrade(PowerUp powerUp)
	{
		PowerUpUpgrade powerUpUpgrade = powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);

		// Grade6, or any value without a case, leaves Grade0 here. The check below treats that as
		// no change, so at the top grade nothing is saved or broadcast.
		PowerUpUpgrade newUpgrade = PowerUpUpgrade.Grade0;

		switch(powerUpUpgrade)
		{
			case PowerUpUpgrade.Grade0: newUpgrade = PowerUpUpgrade.Grade1; break;
			case PowerUpUpgrade.Grade1: newUpgrade = PowerUpUpgrade.Grade2; break;
			case PowerUpUpgrade.Grade2: newUpgrade = PowerUpUpgrade.Grade3; break;
			case PowerUpUpgrade.Grade3: newUpgrade = PowerUpUpgrade.Grade4; break;
			case PowerUpUpgrade.Grade4: newUpgrade = PowerUpUpgrade.Grade5; break;
			case PowerUpUpgrade.Grade5: newUpgrade = PowerUpUpgrade.Grade6; break;
		}

		if(newUpgrade != powerUpUpgrade && newUpgrade != PowerUpUpgrade.Grade0)
		{
			powerUpUpgradeModel.SetPowerUpUpgrade(powerUp, newUpgrade);
			Messenger.Broadcast(ConstantMessages.POWER_UP_UPGRADE_UPDATED, powerUp);
		}
	}
}
