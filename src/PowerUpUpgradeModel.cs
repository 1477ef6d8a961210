/*
 * Maps each power-up's stored upgrade grade, from Grade0 up to the maximum Grade6, onto extra time
 * and the price of the next grade. The grade is stored as text in the permanent data service and
 * parsed on every query, so each method here reads storage again.
 */
using IoC;

public class PowerUpUpgradeModel{

    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    public PowerUpUpgrade GetPowerUpUpgrade(PowerUp powerUp){
        // Nothing stored means Grade0. Stored text is parsed ignoring case and throws if it names
        // no grade.
        PowerUpUpgrade upgrade = PowerUpUpgrade.Grade0;
        string powerUpUpgrade = permanentDataService.GetPowerUpUpgrade(powerUp);
        if(!string.IsNullOrEmpty(powerUpUpgrade)){
            upgrade = (PowerUpUpgrade)System.Enum.Parse(typeof(PowerUpUpgrade), powerUpUpgrade, true);
        }
        return upgrade;
    }

    public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade){
        permanentDataService.SetPowerUpUpgrade(powerUp, upgrade);
    }

    public bool IsMaxUpgrade(PowerUp powerUp){
        PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
        if(upgrade == PowerUpUpgrade.Grade6){
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds two per grade step, so Grade3 gives 6. Grades not listed give 0.
    /// </summary>
    public int GetExtraTimeBasedOnUpgrade(PowerUp powerUp){
        PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
        switch(upgrade){
        case PowerUpUpgrade.Grade0:
            return 0;
        case PowerUpUpgrade.Grade1:
            return 2;
        case PowerUpUpgrade.Grade2:
            return 4;
        case PowerUpUpgrade.Grade3:
            return 6;
        case PowerUpUpgrade.Grade4:
            return 8;
        case PowerUpUpgrade.Grade5:
            return 10;
        case PowerUpUpgrade.Grade6:
            return 12;
        default:
            return 0;
        }
    }

    /// <summary>
    /// Returns the price of moving from the current grade to the next, so Grade2 gives 5000. Grade6
    /// falls to the default of 0 because there is no next grade.
    /// </summary>
    public int GetCostOfNextUpgrade(PowerUp powerUp){
        PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
        switch(upgrade){
        case PowerUpUpgrade.Grade0:
            return 500;
        case PowerUpUpgrade.Grade1:
            return 1500;
        case PowerUpUpgrade.Grade2:
            return 5000;
        case PowerUpUpgrade.Grade3:
            return 15000;
        case PowerUpUpgrade.Grade4:
            return 30000;
        case PowerUpUpgrade.Grade5:
            return 50000;
        default:
            return 0;
        }
    }
}
