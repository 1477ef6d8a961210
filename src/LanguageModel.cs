/*
 * Declares the language names and the font resource path for each of them, plus a serializable
 * wrapper that holds a LanguageType. Each LanguageModel instance loads a default font and a number
 * font from Resources.
 */
using UnityEngine;

/// <summary>
/// Wraps a LanguageType in a class so it can be serialized where a map could not be.
/// </summary>
[System.Serializable]
public class LanguageSerializable {
	// a language serializable as a workaround for failing to serialize a map.
	public LanguageType language;
}

public class LanguageModel {
    public const string ENGLISH = "English";
    public const string ITALIAN = "Italian";
    public const string FRENCH = "French";
    public const string SPANISH = "Spanish";
    public const string GERMAN = "German";
    public const string JAPANESE = "Japanese";
    public const string KOREAN = "Korean";
    public const string RUSSIAN = "Russian";
    public const string BRAZILIAN_PORTUGUESE = "BrazilianPortuguese";
    public const string MANDARIN = "Mandarin";

    /// <summary>
    /// Several languages share a path, so they use the same font.
    /// </summary>
    public const string ENGLISH_FONT = "Fonts/walibi-holland";
    public const string ITALIAN_FONT = "Fonts/walibi-holland";
    public const string FRENCH_FONT = "Fonts/walibi-holland";
    public const string SPANISH_FONT = "Fonts/walibi-holland";
    public const string GERMAN_FONT = "Fonts/walibi-holland";
    public const string JAPANESE_FONT = "Fonts/DejaVuSerif";
    public const string KOREAN_FONT = "Fonts/DejaVuSerif";
    public const string RUSSIAN_FONT = "Fonts/DejaVuSerif";
    public const string BRAZILIAN_PORTUGUESE_FONT = "Fonts/walibi-holland";
    public const string MANDARIN_FONT = "Fonts/DejaVuSerif";
    public const string UNIVERSAL_NUMBER_FONT = "Fonts/universal-number";

    // DEFAULTS
    public UIFont defaultFont = Resources.Load(ENGLISH_FONT, typeof(UIFont)) as UIFont;
    /// <summary>
    /// This runs each time a LanguageModel is constructed. As with defaultFont, the field is null
    /// if no UIFont is found at the path.
    /// </summary>
    public UIFont numberFont = Resources.Load(UNIVERSAL_NUMBER_FONT, typeof(UIFont)) as UIFont;

}
