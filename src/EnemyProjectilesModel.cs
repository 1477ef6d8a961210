/*
 * Keeps the live enemy projectile objects so callers can check whether an object is one of them,
 * and clear them all.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyProjectilesModel {
    List<GameObject> enemyProjectiles = new List<GameObject>();

    public void AddProjectile(GameObject projectile) {
        enemyProjectiles.Add(projectile);
    }

    public void RemoveProjectile(GameObject projectile) {
        enemyProjectiles.Remove(projectile);
    }

    public List<GameObject> GetAllProjectiles() {
        return enemyProjectiles;
    }

    public bool IsEnemyProjectile(GameObject projectile) {
        return enemyProjectiles.Contains(projectile);
    }

    public void ClearEnemy() {
        enemyProjectiles.Clear();
    }

    public bool ProjectilesEmpty() {
        // Returns true when the list has no items.
        return (enemyProjectiles.Count > 0) ? false : true;
    }
}
