/// <summary>
/// Scene window choices: default or power-ups.
/// </summary>
public enum SceneWindow
{
	Default,
	PowerUps,
}
