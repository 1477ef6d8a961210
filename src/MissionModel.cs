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
