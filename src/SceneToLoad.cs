/// <summary>
/// Offers the same two choices as MenuSceneToLoad: the game scene or the menu scene.
/// </summary>
public enum SceneToLoad
{
    GameScene,
    MenuScene,
}
