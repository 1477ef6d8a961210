using UnityEngine;
using System.Collections.Generic;
using IoC;

/// <summary>
/// Audio model to store all audio related information.
/// </summary>
public class AudioModel
{
    public UnityEngine.AudioSource gameMusic;
    public UnityEngine.AudioSource coinRushMusic;
	/// <summary>
	/// Static, so these two sources outlive any one AudioModel instance.
	/// </summary>
	public static UnityEngine.AudioSource menuMusic;
    public static UnityEngine.AudioSource playButtonEffect;

    public bool soundEffectsPaused;

    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    private List<AudioSourceWithName> audioPlaying = new List<AudioSourceWithName>();
    //Each AudioSource is also a stoppable object as soon as this function is triggered, because hovering bumblebeasts will not stop their buzzing on stop expiration.
    private Dictionary<GameObject, AudioSource> stoppableAudio = new Dictionary<GameObject, AudioSource>();

    public bool muteMusic {
        // Read and written straight through to persistent data, so the setting survives restarts.
        get { return permanentDataService.muteMusic; }
        set { permanentDataService.muteMusic = value; }
    }

    public bool muteSoundEffects {
        get { return permanentDataService.muteSoundEffects; }
        set { permanentDataService.muteSoundEffects = value; }
    }

    /// <summary>
    /// Adds Audio sources to a stopping list in a dictionary stopableAudio. This should later be poped by PopStoppableAudio
    /// to get a stoppable audio source. look at GameState for more information.
    /// </summary>
    /// <param name="source"> Audio Source to be stoped </param>
    /// <param name="playFromObject"> Usually GameObject.FindWithTag("GameState" ) </param>
    public void AddStopableAudio(AudioSource source, GameObject playFromObject)
    {
        // One source per object: storing again for the same object drops the earlier source.
        stoppableAudio[playFromObject] = source;
    }

    /// <summary>
    /// Returns for some source and the soundID if it has a corresponding audiosource object.
    /// If it does return that and delete it from the dictionary of SOID,AudioSources, or else return null.
    /// </summary>
    public AudioSource PopStoppableAudio(GameObject playFromObject)
    {
        // Returns each stored source once; the entry is removed on the way out.
        if(stoppableAudio.ContainsKey(playFromObject))
        {
            AudioSource source = stoppableAudio[playFromObject];
            stoppableAudio.Remove(playFromObject);
            return source;
        }
        return null;
    }

    /// <summary>
    /// Fire whenever the class is created and we play a audio source.
    /// Also remember to remove the audio with removePlayingAudio.
    /// </summary>
    public void AddPlayingAudio(AudioSourceWithName audioSource)
    {
        audioPlaying.Add(audioSource);
    }

    /// <summary>
    /// Get all audio sources that are playing for this model. Return this as a list
    /// and iterate trough it.
    /// </summary>
    public List<AudioSourceWithName> GetAllPlayingAudio()
    {
        // The live list is returned; removing from it during a foreach over it throws.
        return audioPlaying;
    }

    /// <summary>
    /// Removes the audio sources in the list audioPlaying
    /// </summary>
    public void RemovePlayingAudio(AudioSourceWithName audioSource)
    {
        // Removes only the first match; nothing happens when the source is absent.
        audioPlaying.Remove(audioSource);
    }
}
