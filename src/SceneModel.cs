/// <summary>
/// Static, process-wide record of the current scene and scene window, shared without injection.
/// </summary>
public class SceneModel{
    public static GameScenes currentScene;
    public static SceneWindow sceneWindow;
}
