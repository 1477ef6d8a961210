/*
 * Tracks a batch of player projectiles in two lists: those not yet thrown and those not yet hit.
 * AddProjectile puts each projectile in both lists. RemoveProjectile clears only the thrown list,
 * and ProjectileHit clears only the hit list and broadcasts PLAYER_PROJECTILE_HIT.
 */
using System.Collections.Generic;

public class PlayerProjectileModel{
    
    public PlayerProjectileType projectileType;

    private List<PlayerProjectile> projectilesNotYetThrown = new List<PlayerProjectile>();
    private List<PlayerProjectile> projectilesNotHit = new List<PlayerProjectile>();

    public void AddProjectile(PlayerProjectile playerProjectile){
        projectilesNotYetThrown.Add(playerProjectile);
        projectilesNotHit.Add(playerProjectile);
    }

    public void RemoveProjectile(PlayerProjectile playerProjectile){
        projectilesNotYetThrown.Remove(playerProjectile);
    }

    public void ProjectileHit(PlayerProjectile playerProjectile){
        projectilesNotHit.Remove(playerProjectile);
        Messenger.Broadcast("PLAYER_PROJECTILE_HIT");
    }

    public bool ProjectilesEmpty(){
        return projectilesNotYetThrown.Count <= 0;
    }

    public bool AllProjectilesHit(){
        return projectilesNotHit.Count <= 0;
    }

    public PlayerProjectile GetProjectile(){
        // Throws when the not-yet-thrown list is empty, so check ProjectilesEmpty first.
        return projectilesNotYetThrown[0];
    }
}
