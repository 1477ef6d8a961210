/*
 * Keeps the in-memory list of cutlass records, looked up by type in insertion order so the first
 * match wins. It also holds fixed hand and body transform offsets and a hammer prefab path. Owning
 * a cutlass sets the record's flag and persists it through the permanent data service in one step.
 */
using System.Collections.Generic;
using UnityEngine;
using IoC;

public class PlayerCutlassModel{

    [Inject]
   public IPermanentDataService permanentDataService{ private get; set; }

    /// <summary>
    /// GetAllPlayerCutlasses returns this list itself, not a copy.
    /// </summary>
    private List<PlayerCutlass> playerCutlasses = new List<PlayerCutlass>();

    public readonly string hammerResource = "Prefabs/PlayerCutlasses/CP_HER_Hammer";

    public Vector3 cutlassHandPosition = new Vector3(-0.1750775f, 0.0005601653f, -0.158745f);
    public Vector3 cutlassHandRotation = new Vector3(0, 180, 0);

    public Vector3 cutlassBodyPosition = new Vector3(-0.4665184f, 0.2692242f, 0.3131853f);
    public Vector3 cutlassBodyRotation = new Vector3(71.5691f, 101.5468f, 134.7084f);

    public void AddPlayerCutlass(PlayerCutlass cutlass){
        playerCutlasses.Add(cutlass);
    }

    public PlayerCutlass GetPlayerCutlass(PlayerCutlassType cutlassType){
        foreach(PlayerCutlass cutlass in playerCutlasses){
            if(cutlass.type == cutlassType){
                return cutlass;
            }
        }
        return null;
    }

    public List<PlayerCutlass> GetAllPlayerCutlasses(){
        return playerCutlasses;
    }

    /// <summary>
    /// A type with no record is ignored and nothing is persisted.
    /// </summary>
    public void OwnCutlass(PlayerCutlassType cutlassType){
        foreach(PlayerCutlass playerCutlass in playerCutlasses){
            if(playerCutlass.type == cutlassType){
                playerCutlass.isOwned = true;
                permanentDataService.SetPlayerCutlassOwned(cutlassType);
                break;
            }
        }
    }

}
