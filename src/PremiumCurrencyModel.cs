/*
 * Wraps the stored premium currency balance with increase and decrease helpers that broadcast the
 * new balance. It also prices continues from a counter kept in this instance.
 */
using UnityEngine;
using IoC;

public class PremiumCurrencyModel{

    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    /// <summary>
    /// Not persisted, so continue pricing starts again from the base cost with each new model
    /// instance.
    /// </summary>
    private int continueAmount = 0;

    public int playerPremiumCurrency{
        get{ return permanentDataService.playerPremiumCurrency; }
        private set{ permanentDataService.playerPremiumCurrency = value; }
    }

    public void IncreasePlayerPremiumCurrency(int amount = 1){
        playerPremiumCurrency += amount;
        Messenger.Broadcast<int>("PREMIUM_CURRENCY_UPDATE", playerPremiumCurrency);
    }

    public void DecreasePlayerPremiumCurrency(int amount = 1){
        playerPremiumCurrency -= amount;
        Messenger.Broadcast<int>("PREMIUM_CURRENCY_UPDATE", playerPremiumCurrency);
    }

    public void IncreaseContinueCost(){
        continueAmount++;
    }

    public int GetContinueCost(){
        // The cost doubles with each continue and stops at 128. For example, after three
        // IncreaseContinueCost calls the cost is 4. Before any increase the count is 0, which
        // falls to the default and costs 1.
        switch(continueAmount){
        case 1: return 1;
        case 2: return 2;
        case 3: return 4;
        case 4: return 8;
        case 5: return 16;
        case 6: return 32;
        case 7: return 64;
        case 8: return 128;
        default: if(continueAmount > 8){ return 128;}else{return 1;}
        }
    }
}
