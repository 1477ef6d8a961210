/// <summary>
/// Chooses between the game scene and the menu scene.
/// </summary>
public enum MenuSceneToLoad 
{
	GameScene,
	MenuScene,
}
