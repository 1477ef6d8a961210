/// <summary>
/// Scene identifiers; the Scenes class keeps the current scene in a static field that starts at
/// Intro.
/// </summary>
public enum GameScenes 
{
    Title,
    MainMenu,
	Game,
    GameLoading,

	Intro,
}


public class Scenes
{
    public static GameScenes CurrentScene = GameScenes.Intro;
}
