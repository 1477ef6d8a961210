using UnityEngine;
using IoC;

public class ComboModel {

    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    /// <summary>
    /// Stays within 0 to maxCombo only if callers keep it there; SetCombo takes any value.
    /// </summary>
    private int combo = 0; // a combo is the amount of stars in a row that you have hit.
    private int maxCombo = 6;

    // ACHIEVEMENTS

    public bool canCombo = true; // a flag to say that we can count combos. this is used to stop waitfor actorLifes triggering multiple combos for multiple streams when we already have a combo.
    public int totalAmountOfMaxCombos { 
        get {
            return permanentDataService.totalAmountOfMaxCombos;
        }
        private set {
            permanentDataService.totalAmountOfMaxCombos = value;
        }
    }
    public int totalAmountOfMaxCombosInMission {
        get {
            return permanentDataService.totalAmountOfMaxCombosInMission;
        }
        private set {
            permanentDataService.totalAmountOfMaxCombosInMission = value;
        }
    }
    // totalAmountOfMaxCombosInGameSession
    // gives the amount of combos in one session! this is cleared
    // when we are done with our missions since we have to dissplay an achievement.
    public int totalAmountOfMaxCombosInGameSession;

    public int GetMaxCombo() {
        return maxCombo;
    }

    public bool MaxComboReached() {
        // Uses >= so that a combo set above the max still counts as reached.
        return (combo >= maxCombo) ? true : false;
    }

    public int GetComboAmount() {
        return combo;
    }

    public void SetCombo(int amount) {
        combo = amount;
        // Counted only on an exact match, so going from 5 to 7 never counts a max combo.
        if (combo == maxCombo) {
            totalAmountOfMaxCombos++;
            totalAmountOfMaxCombosInMission++;
            totalAmountOfMaxCombosInGameSession++;
        }
    }

    public void ResetCombo() {
        combo = 0;
        canCombo = true;
    }

    public int GetComboScore(int comboAmount) {
        // Ten points per hit from 2 to 6; a single hit, or anything beyond 6, scores 0.
        switch (comboAmount) {
            case 2:
                return 20;
            case 3:
                return 30;
            case 4:
                return 40;
            case 5:
                return 50;
            case 6:
                return 60;
            default:
                return 0;
        }
    }
    public void ClearSessionData() {
        totalAmountOfMaxCombosInGameSession = 0;
    }
}
