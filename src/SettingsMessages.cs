/// <summary>
/// Holds the one language-change message key; its value equals its name.
/// </summary>
public class SettingsMessages 
{
    public const string CHANGE_LANGUAGE = "CHANGE_LANGUAGE";
}
