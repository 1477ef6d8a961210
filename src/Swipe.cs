/// <summary>
/// Four swipe directions plus a NULL member.
/// </summary>
public enum Swipe
{
    UP,
    DOWN,
    LEFT,
    RIGHT,
    NULL,
}
