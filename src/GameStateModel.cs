/// <summary>
/// Plain holder pairing the current game state with a game-over reason.
/// </summary>
public class GameStateModel{

    public GameState state;
    public GameOverReason gameOverReason;
}
