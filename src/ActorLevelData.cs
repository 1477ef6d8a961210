using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AreaListData
{
    // this list represents a group of ActorData, each of these groups will be used when we change the enemy type by the time indication
    // in ActorLevelData class, example if the time indication is 5
    // the enemy type changes every 5 areas
    public List<ActorData> actorDataList;
}

[System.Serializable]
public class ActorLevelData 
{
    public List<AreaListData> areaDataChangedByAreaStepper;

    /// <summary>
    /// For example, with 7, areas 1 to 7 use the first group in the list and areas 8 to 14 use the
    /// next one.
    /// </summary>
    [CommentInt("This value represents how often we change the enemy type based on the List below. If the value is 7 then we will change the enemy type every 7 areas.")]
    public int elementAreaStepper = 1;

    public Transform parent { get; set; }
}


[System.Serializable]
public class ActorData
{
    public ActorType actorType;

    public EnemyProjectileType projectile;

    public GameObject actorItem;

    /// <summary>
    /// A property and not a field, so Unity does not serialize it; it has to be set at runtime.
    /// </summary>
    public Vector3 position { get; set; }

    public BombData bombData;
    public Transform parent { get; set; }
}

[System.Serializable]
public class BombData
{
    public Transform startTransform;
    public Transform endTransform;
    public Transform orbitTransform;
    public float radius;
    public bool clockwise;
    public BombRotation rotation;
}
