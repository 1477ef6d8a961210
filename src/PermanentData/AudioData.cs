/*
 * Persists the music and sound-effect mute flags as 1 or 0 in the store, caching each in a field.
 * A getter reads the store only while its cached flag is false and its dirty flag is set, then
 * clears the dirty flag. Each setter writes through, caches the value and sets the dirty flag
 * again.
 */
namespace PermanentData {
	
	public class AudioData {
		const string MUTE_MUSIC = "MuteMusic";
		const string MUTE_SOUND_EFFECTS = "MuteSoundEffects";
		
		bool _muteMusic;
		bool _muteSoundEffects;
		
		bool muteMusicDirty = true;
		bool muteSoundEffectsDirty = true;
		
		public AudioData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public bool muteMusic {
			get { 
				if(_muteMusic == false && muteMusicDirty) {
					_muteMusic = storeDataService.GetInt(MUTE_MUSIC) == 0 ? false : true;
					muteMusicDirty = false;
				}
				
				return _muteMusic; 
			}
			set { 
				int muteMusic = value == true ? 1 : 0;
				storeDataService.SetInt(MUTE_MUSIC, muteMusic); 
			
				_muteMusic = value;
				muteMusicDirty = true;
			}
		}
		
		public bool muteSoundEffects {
			get { 
				if(_muteSoundEffects == false && muteSoundEffectsDirty) {
					_muteSoundEffects = storeDataService.GetInt(MUTE_SOUND_EFFECTS) == 0 ? false : true;
					muteSoundEffectsDirty = false;
				}
				
				return _muteSoundEffects; 
			}
			set {
				int muteSoundEffects = value == true ? 1 : 0;
				storeDataService.SetInt(MUTE_SOUND_EFFECTS, muteSoundEffects);
				
				_muteSoundEffects = value;
				muteSoundEffectsDirty = true;
			}
		}
	}
}
