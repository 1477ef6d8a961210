using UnityEngine;

/// <summary>
/// Plain value with no range check; starts at 1.
/// </summary>
public class DifficultyModel {
    // selected difficulty
    public int difficulty = 1;
}
