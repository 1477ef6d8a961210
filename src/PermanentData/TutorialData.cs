/*
 * Persists whether the tutorial should play, stored inverted so that 0 means play and 1 means
 * skip. The getter reads the store only while the cached value is true and marked dirty.
 */
namespace PermanentData
{
	public class TutorialData
	{
		private const string PLAY_TUTORIAL = "PLAY_TUTORIAL";
		private bool playTutorialDirty = true;
		private bool _playTutorial = true;

		public IStoreDataService storeDataService { private get; set; }

		public bool playTutorial
		{
			get
			{
				if(_playTutorial && playTutorialDirty)
				{
					_playTutorial = storeDataService.GetInt(PLAY_TUTORIAL) == 0;
					playTutorialDirty = false;
				}
				return _playTutorial;
			}
			set
			{
				int playTutorialInt = value?0:1;
				storeDataService.SetInt(PLAY_TUTORIAL, playTutorialInt);
				_playTutorial = value;
				playTutorialDirty = true;
			}
		}
	}
}
