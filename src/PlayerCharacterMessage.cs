/// <summary>
/// Message keys that update the player's cutlass and its hand or body placement, and that show or
/// hide the pistol and cork; each value equals its name.
/// </summary>
public class PlayerCharacterMessage
{
    public const string UPDATE_CUTLASS = "UPDATE_CUTLASS";
    public const string CUTLASS_HAND = "CUTLASS_HAND";
    public const string CUTLASS_BODY = "CUTLASS_BODY";
    public const string HIDE_PISTOL = "HIDE_PISTOL";
    public const string SHOW_PISTOL = "SHOW_PISTOL";
    public const string HIDE_CORK = "HIDE_CORK";
    public const string SHOW_CORK = "SHOW_CORK";
}
