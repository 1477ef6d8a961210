using UnityEngine;
/// <summary>
/// Keeps at most one pooled bomb. While the bomb power-up is in use it moves to each new current
/// area; otherwise it goes back to the pool.
/// </summary>
public class AddRemoveEnvionmentPowerUpBombCommand : Command.ICommand {
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {private get; set;}
    
    [IoC.Inject]
    public PowerUpModel powerUpModel {private get; set;}
    
    [IoC.Inject]
    public IGenerateAreaModel generateAreaModel {private get; set;}
    
    GameObject bomb;
    
    public void Execute() {
        if(powerUpModel.playerProjectileBomb == PowerUpInUse.InUse) {
            // Reuses the bomb held from the last area rather than taking another from the pool.
            if(bomb == null) {
                bomb = objectPoolModel.GetObjectForType("CannonGunBomb", false);
            }
            // Local position is set after reparenting so the bomb sits at the same spot inside
            // every area.
            bomb.transform.parent = generateAreaModel.currentArea.transform;
            bomb.transform.localPosition = new Vector3(0.9576682f, 0.250458f, -4.131681f);
        } else if(bomb != null){
            objectPoolModel.PoolObject(bomb, "CannonGunBomb");
            bomb = null;
        }
    }
}
