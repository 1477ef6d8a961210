/*
 * Returns each registered sound that has stopped playing to the object pool under its name and
 * unregisters it. Nothing is done while sound effects are paused, since a paused source is not
 * playing and would otherwise be pooled.
 */
using UnityEngine;
using IoC;
using Command;

public class RemoveAudioWhenItsFinishedPlayingCommand : ICommand 
{
	[Inject]
	public AudioModel audioModel { private get; set; }
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public void Execute()
	{
		if(!audioModel.soundEffectsPaused)
		{
			// The loop walks an array snapshot, so removing entries from the model during the loop
			// does not disturb it.
			AudioSourceWithName[] playingSounds = audioModel.GetAllPlayingAudio().ToArray();
			
			for(int i = 0; i < playingSounds.Length; i++)
			{
				AudioSourceWithName sourceWithName = playingSounds[i];

				AudioSource source = playingSounds[i].audioSource;
				
				if(!source.isPlaying && source.gameObject != null)
				{
					if(objectPoolModel != null)
					{
						objectPoolModel.PoolObject(source.gameObject, sourceWithName.name);
						audioModel.RemovePlayingAudio(sourceWithName);
					}
				}
			}
		} 
	}
}
