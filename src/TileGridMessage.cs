/// <summary>
/// Message keys for placing game objects on the tile grid, at a given or random position or with an
/// exit switch, and for removing or moving them; each value equals its name.
/// </summary>
public class TileGridMessage 
{
    public const string ADD_GAME_OBJECT_TO_TILE_GRID = "ADD_GAME_OBJECT_TO_TILE_GRID";
    public const string ADD_TO_RANDOM_POSITION = "ADD_TO_RANDOM_POSITION";
    public const string ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH = "ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH";
    public const string ADD_EXIT_SWITCH = "ADD_EXIT_SWITCH";
    public const string REMOVE_GAME_OBJECT_FROM_TILE_GRID = "REMOVE_GAME_OBJECT_FROM_TILE_GRID";
    public const string REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW = "REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW";
}
