/*
 * Holds power-up state in three groups: per-session collection counts mirrored to permanent
 * counts, in-game timer and icon values that broadcast on every set, and per-power-up in-use
 * flags. EnumeratePowerUpCollected increments the session dictionary and the permanent store
 * together, while ClearSessionData empties only the session side. Each in-use property setter
 * overwrites one shared powerUpInUse flag with its own value. IsPowerUpCurrentlyInUse therefore
 * reflects the most recently set property, not whether any power-up is active.
 */
using System.Collections.Generic;
using IoC;

public class PowerUpModel{

    public int spawnTime{
        get{return _spawnTime;}
    }

    private int _spawnTime = 12;

    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    public float powerUpSessionMax = 60f;

    public bool rubyCollectedInSession;

    public void EnumeratePowerUpCollected(InGamePowerUpType powerUp){
        // The first collection of a type starts its count at 0, so the increment leaves it at 1.
        if(!powerUpCollected.ContainsKey(powerUp)){
            powerUpCollected[powerUp] = 0;
        }
        powerUpCollected[powerUp]++;
        permanentDataService.EnumeratePowerUpCollected(powerUp);
    }

    public int GetPowerUpCollectedInSession(InGamePowerUpType powerUp){
        if(powerUpCollected.ContainsKey(powerUp)){
            return powerUpCollected[powerUp];
        }else{
            // Reading a type not yet seen also stores a 0 entry for it before returning 0.
            return powerUpCollected[powerUp] = 0;
        }
    }

    public int GetPowerUpCollected(InGamePowerUpType powerUp){
        return permanentDataService.GetPowerUpCollected(powerUp);
    }

    public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp){
        return permanentDataService.GetPowerUpCollectedInMission(powerUp);
    }

    /// <summary>
    /// Permanent totals are kept; only this instance's session counts are reset.
    /// </summary>
    public void ClearSessionData(){
        powerUpCollected.Clear();
    }

    #region In Game Data

    private int _powerUpLengthInSeconds;
    /// <summary>
    /// This and the next two properties broadcast the new value on every assignment, even when it
    /// equals the old one.
    /// </summary>
    public int powerUpLengthInSeconds{
        get{ return _powerUpLengthInSeconds; }
        set{ 
            _powerUpLengthInSeconds = value;
            Messenger.Broadcast<int>("POWER_UP_LENGTH", value);
        }
    }

    private float _timeTaken;
    public float timeTaken{
        get{ return _timeTaken; }
        set{ 
            _timeTaken = value;
            Messenger.Broadcast<float>("POWER_UP_TIME_UPDATE", value);
        }
    }

    private string _iconType;
    public string iconType{
        get{ return _iconType; }
        set{ 
            _iconType = value; 
            Messenger.Broadcast<string>("POWER_UP_ICON", value);
        }
    }

    #endregion


    /// <summary>
    /// Session-only counts keyed by power-up type, with keys compared through
    /// InGamePowerUpTypeEnumComparer.modelInstance.
    /// </summary>
    private Dictionary<InGamePowerUpType, int> powerUpCollected = new Dictionary<InGamePowerUpType, int>(InGamePowerUpTypeEnumComparer.modelInstance);

    public InGamePowerUpType nextAreaPowerUp;

    #region InGamePowerUps Use Check

    /// <summary>
    /// Shared by every in-use property below, and the setter called last decides its value. For
    /// example, setting cutlass to InUse and then multiplier to NotInUse leaves it false.
    /// </summary>
    private bool powerUpInUse = false;

    public bool IsPowerUpCurrentlyInUse(){
        return powerUpInUse;
    }

    private void SetPowerUpCurrentlyInUse(PowerUpInUse inUse){
        // True only for InUse; any other PowerUpInUse value counts as not in use.
        powerUpInUse = inUse == PowerUpInUse.InUse ? true : false;
    }

    private PowerUpInUse _cutlass = PowerUpInUse.NotInUse;
    public PowerUpInUse cutlass{
        get{ return _cutlass; }
        set{ _cutlass = value; 
        SetPowerUpCurrentlyInUse(value);
        }
    }

    private PowerUpInUse _multiplier = PowerUpInUse.NotInUse;
    public PowerUpInUse multiplier{
        get{ return _multiplier; }
        set{ _multiplier = value; 
        SetPowerUpCurrentlyInUse(value);
        }
    }

    private PowerUpInUse _destoryBombsAndShields = PowerUpInUse.NotInUse;
    public PowerUpInUse destoryBombsAndShields{
        get{ return _destoryBombsAndShields; }
        set{ _destoryBombsAndShields = value; 
        SetPowerUpCurrentlyInUse(value);
        }
    }

    private PowerUpInUse _enemiesDieOnOneHit = PowerUpInUse.NotInUse;
    public PowerUpInUse enemiesDieOnOneHit{
        get{ return _enemiesDieOnOneHit; }
        set{ _enemiesDieOnOneHit = value; 
        SetPowerUpCurrentlyInUse(value);
        }
    }

    private PowerUpInUse _playerProjectileBomb = PowerUpInUse.NotInUse;
    public PowerUpInUse playerProjectileBomb{
        get{ return _playerProjectileBomb; }
        set{ _playerProjectileBomb = value; 
        SetPowerUpCurrentlyInUse(value);
        }
    }

    private PowerUpInUse _coinMagnet = PowerUpInUse.NotInUse;
    public PowerUpInUse coinMagnet{
        get{ return _coinMagnet; }
        set{ _coinMagnet = value; 
        SetPowerUpCurrentlyInUse(value);
        }
    }

    private PowerUpInUse _coinArea = PowerUpInUse.NotInUse;
    public PowerUpInUse coinArea{
        get{ return _coinArea; }
        set{ _coinArea = value; 
        SetPowerUpCurrentlyInUse(value);
        }
    }

    private PowerUpInUse _areaSkip = PowerUpInUse.NotInUse;
    public PowerUpInUse areaSkip{
        get{ return _areaSkip; }
        set{ _areaSkip = value; 
        SetPowerUpCurrentlyInUse(value);
        }
    }

    #endregion
}
