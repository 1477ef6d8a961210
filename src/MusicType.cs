/// <summary>
/// Music tracks: the regular game music or the coin-rush music.
/// </summary>
public enum MusicType
{
	GameMusic,
    CoinRushMusic,
}
