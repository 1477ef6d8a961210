/*
 * Reads and writes the stored counts of single-use power-ups through the permanent data service
 * and broadcasts POWER_UP_SINGLE_USE_UPDATED after each change. It also holds their fixed prices.
 */
using IoC;

public class PowerUpSingleUseModel{

    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    public void IncreaseSingleUseAmount(PowerUpSingleUse singleUse, int addAmount = 1){
        // Reads the stored count, adds to it and writes it back. For example, 2 stored plus the
        // default 1 writes 3.
        int amount = GetSingleUseAmount(singleUse);
        amount += addAmount;
        permanentDataService.SetSingleUseAmount(singleUse, amount);
        Messenger.Broadcast("POWER_UP_SINGLE_USE_UPDATED");
    }

    public void DecreaseSingleUseAmount(PowerUpSingleUse singleUse){
        int amount = GetSingleUseAmount(singleUse);
        // There is no lower bound here, so decreasing a count of 0 stores -1.
        amount--;
        permanentDataService.SetSingleUseAmount(singleUse, amount);
        Messenger.Broadcast("POWER_UP_SINGLE_USE_UPDATED");
    }

    public int GetSingleUseAmount(PowerUpSingleUse singleUse){
        return permanentDataService.GetSingleUseAmount(singleUse);
    }

    public int GetSingleUseCost(PowerUpSingleUse singleUse){
        switch(singleUse){
        case PowerUpSingleUse.Cutlas:
            return 300;
        case PowerUpSingleUse.MysteryBox:
            return 500;
        case PowerUpSingleUse.ScoreBonus:
            return 3000;
        case PowerUpSingleUse.AreaSkip:
            return 2000;
        default:
            // -1 stands for a type with no price in this table.
            return -1;
        }
    }
}
