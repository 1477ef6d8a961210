/*
 * Plays a one-shot sound effect whose pooled object name comes from audioType. The source is muted
 * according to the flag and recorded in AudioModel's playing list. When playFromObject is set, the
 * source is also registered as stoppable under that object so STOP_AUDIO can stop it. A single
 * instance is shared by all callers, so audioType and playFromObject keep their values between
 * calls unless a caller sets them.
 */
using UnityEngine;
using System;
public class PlayAudioCommand : Command.ICommand {
    [IoC.Inject]
    public ObjectPoolModel objectPoolModel {private get; set;}    

    [IoC.Inject]
    public AudioModel model {private get; set;}
    
    [IoC.Inject]
    public PowerUpModel powerUpModel {private get; set;}
    
    /// <summary>
    /// Set by the caller before Execute. After the multiplier chain it is left as
    /// MultiplierPowerUpHit.
    /// </summary>
    public AudioType audioType {private get; set;}
    
    /// <summary>
    /// Set only by stoppable plays. It is cleared once registered, so the next plain play is not
    /// tied to the same object.
    /// </summary>
    public GameObject playFromObject {private get; set;}
    
    public void Execute() {
        PlayAudio();
    }
    
	private void PlayAudio() {
        // The name is derived from the current audioType, so the recursive pass gets the
        // multiplier sound.
        GameObject audioObject = PooledObject(GetAudioName());
        if(audioObject != null) {
            AudioSource source = audioObject.GetComponent<AudioSource>();
            source.mute = model.muteSoundEffects;
            source.Play();
		    AudioSourceWithName sourceWithName = new AudioSourceWithName();
		    sourceWithName.audioSource = source;
		    // GetAudioName runs a second time; audioType has not changed since, so it returns the
		    // same name.
		    sourceWithName.name = GetAudioName();
		    model.AddPlayingAudio(sourceWithName);
		    // Only this play is registered as stoppable, because clearing playFromObject here
		    // stops the chained multiplier sound from being tied to the object too.
		    if(playFromObject != null) {
		        model.AddStopableAudio(source, playFromObject);
		        playFromObject = null;
		    }
        } 
        // Runs even when the pool returned nothing for the first sound.
        PlayMultiplierPowerUpHit();
	}
	
	/// <summary>
	/// After a chained play, audioType stays MultiplierPowerUpHit until a caller sets it again.
	/// </summary>
	private void PlayMultiplierPowerUpHit() {
        // A MonkeyHit while the multiplier power-up is in use also plays MultiplierPowerUpHit. audioType
        // changes first, so the second pass does not repeat this branch.
        if(audioType == AudioType.MonkeyHit && powerUpModel.multiplier == PowerUpInUse.InUse) {
            audioType = AudioType.MultiplierPowerUpHit;
            PlayAudio();
        }
	}
	
	private string GetAudioName() {
	    // Maps each type to its pool key. Most keys match the enum name, but ExplodingBarrel,
	    // Continue, Purchased and CactusHit map to names ending in "Audio". A type added to
	    // AudioType needs a case here; ActorTargeted, Footsteps and StartGameSound have none
	    // because AudioController sends them to other commands.
	    switch(audioType) {
	        case AudioType.PistolPop:
	            return "PistolPop";
	        case AudioType.Coin:
				return "Coin";
	        case AudioType.CoinLarge:
				return "CoinLarge";
	        case AudioType.EnemyProjectileThrow:
				return "EnemyProjectileThrow";
	        case AudioType.WitchDoctorDisappear:
				return "WitchDoctorDisappear";
	        case AudioType.TikiTransformation:
				return "TikiTransformation";
	        case AudioType.TikiTransformationLava:
				return "TikiTransformationLava";
	        case AudioType.PowerUpStart:
				return "PowerUpStart";
	        case AudioType.PowerUpCountDown:
				return "PowerUpCountDown";
	        case AudioType.PowerUpEnd:
				return "PowerUpEnd";
	        case AudioType.CoconutFire:
				return "CoconutFire";
	        case AudioType.StaticDouble:
				return "StaticDouble";
	        case AudioType.ExplodingBarrel:
				return "ExplodingBarrelAudio";
	        case AudioType.CrateSmash:
				return "CrateSmash";
	        case AudioType.BarrelSmash:
				return "BarrelSmash";
	        case AudioType.BoomSplat:
				return "BoomSplat";
	        case AudioType.TrapdoorOpen:
				return "TrapdoorOpen";
	        case AudioType.TrapdoorClose:
				return "TrapdoorClose";
	        case AudioType.Continue:
				return "ContinueAudio";
	        case AudioType.Purchased:
				return "PurchasedAudio";
	        case AudioType.MissionGoalComplete:
				return "MissionGoalComplete";
	        case AudioType.MissionSetComplete:
				return "MissionSetComplete";
	        case AudioType.SelectTick:
				return "SelectTick";
	        case AudioType.CactusHit:
				return "CactusHitAudio";
	        case AudioType.CoinCollectorHit:
				return "CoinCollectorHit";
	        case AudioType.MonkeyHit:
				return "MonkeyHit";
	        case AudioType.HighScore:
				return "HighScore";
	        case AudioType.LavaTouch:
				return "LavaTouch";
	        case AudioType.MysteryBox:
				return "MysteryBox";
	        case AudioType.BananaSlice:
				return "BananaSlice";
	        case AudioType.CoconutSlice:
				return "CoconutSlice";
	        case AudioType.Combo1:
				return "Combo1";
	        case AudioType.Combo2:
				return "Combo2";
	        case AudioType.Combo3:
				return "Combo3";
	        case AudioType.BannerAppear:
				return "BannerAppear";
	        case AudioType.AreaBannerAppear:
				return "AreaBannerAppear";
	        case AudioType.AreaBannerDisappear:
				return "AreaBannerDisappear";
	        case AudioType.PlayerHitByProjectile:
				return "PlayerHitByProjectile";
	        case AudioType.TreasureChestOpenPositive:
				return "TreasureChestOpenPositive";
	        case AudioType.TreasureChestOpenNegative:
				return "TreasureChestOpenNegative";
	        case AudioType.RockHammerHit:
				return "RockHammerHit";
	        case AudioType.MultiplierPowerUpHit:
				return "MultiplierPowerUpHit";
	        case AudioType.CoinHookPowerUp:
				return "CoinHookPowerUp";
	        case AudioType.CutlassSwipe:
				return "CutlassSwipe";
	        case AudioType.CutlassPowerUp:
				return "CutlassPowerUp";
	        case AudioType.PistolOneHitShot:
				return "PistolOneHitShot";
	        case AudioType.PistolCannon:
				return "PistolCannon";
	        case AudioType.DifficultyBanner:
				return "DifficultyBanner";
	    }
	    // Any type not listed yields a null name.
	    return null;
	}
	
    private GameObject PooledObject(string type) {
        return objectPoolModel.GetObjectForType(type, true);
    }
    
}
