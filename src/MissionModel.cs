using UnityEngine;
using System.Collections.Generic;


/*
 * Mission data stored as a static variable, because we reset GameState in certain cases, we
 * want this to keep its stored data.
 * */

public static class MissionData {
    // mission data that we save. otherwise it gets lost whenever the scene changes.
    private static List<MissionGoals> missionGoals;

    /// <summary>
    /// Stores the reference itself, so later changes to the caller's list show up here.
    /// </summary>
    public static void SetMissionData(List<MissionGoals> missionGoalsData) {
        missionGoals = missionGoalsData;
    }

    public static List<MissionGoals> GetMissionGoals() {
        // Null until SetMissionData has been called.
        return missionGoals;
    }
}

/// <summary>
/// Serializable, corresponds to hardcoded missions text object.
/// </summary>
[System.Serializable]
public class MissionSetList {
    /// <summary>
    /// Field names must match the keys in the serialized mission data, so renaming one breaks
    /// loading.
    /// </summary>
    public List<MissionGoals> missionGoals;
}

// A list of mission goals.
[System.Serializable]
public class MissionGoals {
    public MissionGoal firstGoal;
    public MissionGoal secondGoal;
    /// <summary>
    /// The field name must stay as spelled, since serialized data refers to it by name.
    /// </summary>
    public MissionGoal thridGoal;
    public MissionReward missionReward;
}

/// <summary>
/// A mission goal consits of a Mission type goals, an inGamePowerUpType if applicable
/// and the amount we need to get before we get the reward.
/// </summary>
[System.Serializable]
public class MissionGoal {
    public MissionTypes goal;
    public ActorType actorType;
    public InGamePowerUpType powerUpType;
    /// <summary>
    /// The count needed to complete the goal; actorType and powerUpType apply only to goals that
    /// use them.
    /// </summary>
    public int amount;
}

/// <summary>
/// The player's place in the missions: the set position and the goals done are kept by the
/// permanent data service, the goals come from MissionData, and the latest progress reported for
/// each current goal is kept here.
/// </summary>
public class MissionModel {
    [IoC.Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    public MissionDataChange missionDataChange;

    // The coins a goal skip costs. The code holds no number for it; it is priced as the area skip
    // boost in PowerUpSingleUseModel, the other skip bought with coins.
    public int skipGoalCost = 2000;

    private int[] currentMissionData = new int[3];

    public int missionSetPosition {
        get { return permanentDataService.missionSetPosition; }
        set { permanentDataService.missionSetPosition = value; }
    }

    public bool GetMissionGoalComplete(int goal) {
        return permanentDataService.GetMissionGoalComplete(goal);
    }

    public void SetMissionGoalComplete(int goal, bool complete) {
        permanentDataService.SetMissionGoalComplete(goal, complete);
    }

    /// <summary>
    /// Goal 0, 1 or 2 of the current set; null when there is no mission data or every set is done.
    /// </summary>
    public MissionGoal GetCurrentMissionGoal(int goal) {
        List<MissionGoals> sets = MissionData.GetMissionGoals();
        if (sets == null || missionSetPosition >= sets.Count) {
            return null;
        }
        MissionGoals goals = sets[missionSetPosition];
        return (goal == 0) ? goals.firstGoal : (goal == 1) ? goals.secondGoal : goals.thridGoal;
    }

    /// <summary>
    /// The last amount reported for the goal by MISSION_GOAL_DATA.
    /// </summary>
    public int GetCurrentMissionData(int goal) {
        return currentMissionData[goal];
    }

    public void SetCurrentMissionData(int goal, int amount) {
        currentMissionData[goal] = amount;
    }

    /// <summary>
    /// The goal's text, looked up under "missionGoal" and its type, with the amount as {0} and the
    /// actor or power-up name as {1}.
    /// </summary>
    public string GetTextForMisison(MissionGoal missionGoal) {
        string name = string.Empty;
        if (missionGoal.goal == MissionTypes.ActorType || missionGoal.goal == MissionTypes.ActorTypeInSession) {
            name = ActorNameUtil.GetActorName(missionGoal.actorType);
        }
        if (missionGoal.goal == MissionTypes.PowerUp || missionGoal.goal == MissionTypes.PowerUpInSession) {
            name = GetPowerUpName(missionGoal.powerUpType);
        }
        return string.Format(Localization.instance.Get("missionGoal" + missionGoal.goal), missionGoal.amount, name);
    }

    /// <summary>
    /// The power-up names of the goals screen, as PowerUpActiveScreenView shows them.
    /// </summary>
    private string GetPowerUpName(InGamePowerUpType powerUpType) {
        switch (powerUpType) {
        case InGamePowerUpType.Cutlass: return Localization.instance.Get("goalsScreenCutlass");
        case InGamePowerUpType.CoinMagnet: return Localization.instance.Get("goalsScreenCoinMagnet");
        case InGamePowerUpType.Mulitplier: return Localization.instance.Get("goalsScreenMultiplierX2");
        case InGamePowerUpType.DestroyBombAndShield: return Localization.instance.Get("goalsScreenHammer");
        case InGamePowerUpType.EnemiesDieOnOneHit: return Localization.instance.Get("goalsScreenOneHit");
        case InGamePowerUpType.CoinAreas: return Localization.instance.Get("goalsScreenCoinArea");
        case InGamePowerUpType.PlayerProjectileBomb: return Localization.instance.Get("goalsScreenBombProjectile");
        default: return Localization.instance.Get("goalsScreen" + powerUpType);
        }
    }
}
