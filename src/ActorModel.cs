/*
 * Keeps the actors registered in each area, keyed by the area's GameObject, and counts destroyed
 * actors by type for the current session. Each destruction is also forwarded to the injected
 * permanent data service, which answers the all-time and mission counts. That service must
 * therefore be injected before any counting or count query. ClearSessionData resets only the
 * session counts and leaves the area lists and the stored totals untouched.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using IoC;

public class ActorModel
{
    Dictionary<GameObject, List<IActor>> areaActors;

    private List<ActorType> trapDoorActors;
    
    int _totalActorDestroyCountInSession = 0;
    
    Dictionary<ActorType, int> actorTypeDestroyedCount;

    

    public ActorModel()
    {
        areaActors = new Dictionary<GameObject, List<IActor>>();
        actorTypeDestroyedCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.modelInstance);
    }

    [Inject]
    public IPermanentDataService permanentDataService
    {
        private get;
        set;
    }

    public void AddActor(IActor actor, GameObject area)
    {
        if (areaActors.ContainsKey(area) == false)
        {
            areaActors[area] = new List<IActor>();
        }

        areaActors[area].Add(actor);
    }

    public List<IActor> GetAllActors(GameObject area)
    {
        if (areaActors.ContainsKey(area))
        {
            // Returns the stored list itself, so callers that add or remove items change the
            // model. An unknown area yields null.
            return areaActors[area];
        }

        return null;
    }

    public IActor GetActor(int pos, GameObject area)
    {
        // Throws if the area was never added, or if pos is outside 0 to count minus one.
        return areaActors[area][pos];
    }

    public bool IsActor(IActor actor, GameObject area)
    {
        if (areaActors.ContainsKey(area) == false)
        {
            return false;
        }

        return areaActors[area].Contains(actor);
    }

    public void RemoveActor(IActor actor, GameObject area)
    {
        areaActors[area].Remove(actor);
    }

    public void ClearActor(GameObject area)
    {
        // Keeps the area's key with an empty list, so GetAllActors then returns an empty list
        // rather than null. An area that was never added throws here, as it does in RemoveActor.
        areaActors[area].Clear();
    }

    public List<ActorType> GetSiegeAreaTrapDoorActors()
    {
        // The list is built on the first call and then reused, so every caller gets the same
        // eleven-entry list, which includes ActorType.None.
        if (trapDoorActors == null)
        {
            trapDoorActors = new List<ActorType>();
            trapDoorActors.Add(ActorType.Baboon);
            trapDoorActors.Add(ActorType.StaticDoubleHit);
            trapDoorActors.Add(ActorType.CoinCollector);
            trapDoorActors.Add(ActorType.Projectile);
            trapDoorActors.Add(ActorType.Cannon);
            trapDoorActors.Add(ActorType.Splat);
            trapDoorActors.Add(ActorType.ShakingCactus);
            trapDoorActors.Add(ActorType.Bomb);
            trapDoorActors.Add(ActorType.Crate);
            trapDoorActors.Add(ActorType.SmashableBarrel);
            trapDoorActors.Add(ActorType.None);
        }
        return trapDoorActors;
    }
    
    public int totalActorDestroyCountInSession
    {
        get
        {
            return _totalActorDestroyCountInSession;
        }
    }

    public void EnumerateActorDestroyedCount(ActorType actorType)
    {
        if(actorTypeDestroyedCount.ContainsKey(actorType) == false)
        {
            actorTypeDestroyedCount[actorType] = 0;
        }

        // Example: destroying two crates gives a Crate session count of 2 and a session total of
        // 2, and calls the permanent service twice.
        actorTypeDestroyedCount[actorType]++;

        _totalActorDestroyCountInSession++;

        permanentDataService.EnumerateActorDestroyedCount(actorType);
    }
    
    public int GetActorTypeDestroyedCountInSession(ActorType actorType)
    {
        if (actorTypeDestroyedCount.ContainsKey(actorType))
        {
            return actorTypeDestroyedCount[actorType];
        }

        // An unknown type is stored with count 0 before returning, so this query adds a key to the
        // session counts.
        return actorTypeDestroyedCount[actorType] = 0;
    }
    
    /// <summary>
    /// Clears the per-type counts and the session total together.
    /// </summary>
    public void ClearSessionData()
    {
        actorTypeDestroyedCount.Clear();
        _totalActorDestroyCountInSession = 0;
    }

    public int GetActorTypeDestroyedCount(ActorType actorType)
    {
        return permanentDataService.GetActorTypeDestroyedCount(actorType);
    }

    public int GetActorTypeDestroyedInMissionCount(ActorType actorType)
    {
        return permanentDataService.GetActorTypeDestroyedInMissionCount(actorType);
    }

}
