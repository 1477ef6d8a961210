/// <summary>
/// Game lifecycle states: intro, running, paused and finished.
/// </summary>
public enum GameState
{
	Intro,
	Running,
	Paused,
	Finished,
}
