/// <summary>
/// Player animation states for menus and gameplay, plus NoAnimation.
/// </summary>
public enum PlayerAnimation
{
	MenuIdle,
	CharacterSelect,
	GameShoot,
	GameRun,
	GameStart,
	GameSlash,
	GameMagic,
	FinishedRun,
    NoAnimation,
}
