/*
 * OnInject applies the stored setting once and then listens for CHANGE_LANGUAGE, so both paths go
 * through ChangeLanguage. ChangeLanguage resolves an undefined setting through SystemLanguageType
 * and maps each LanguageType to a pair of LanguageModel constants, a language name and a font
 * resource path. SetLanguage writes both into shared state: the current language of the
 * Localization singleton and the default font of languageModel.
 */
using UnityEngine;
using IoC;

/// <summary>
/// Puts the stored language (the device's language while none is stored) into Localization and
/// loads its font into LanguageModel, at start and again on every language change.
/// </summary>
public class LanguageController : IInitialize
{
	[Inject]
	public SettingsModel settingsModel { private get; set; }

	[Inject]
	public LanguageModel languageModel { private get; set; }

	public void OnInject()
	{
		// Runs before the listener is added, so the language is already set at start-up without
		// any message.
		ChangeLanguage(settingsModel.language);
		Messenger.AddListener<LanguageType>("CHANGE_LANGUAGE", ChangeLanguage);
	}

	private void ChangeLanguage(LanguageType language)
	{
		// Undefined means no language has been chosen, so the device language decides.
		if (language == LanguageType.undefined)
		{
			language = SystemLanguageType();
		}

		switch (language)
		{
			case LanguageType.italian:				SetLanguage(LanguageModel.ITALIAN, LanguageModel.ITALIAN_FONT); break;
			case LanguageType.french:				SetLanguage(LanguageModel.FRENCH, LanguageModel.FRENCH_FONT); break;
			case LanguageType.spanish:				SetLanguage(LanguageModel.SPANISH, LanguageModel.SPANISH_FONT); break;
			case LanguageType.german:				SetLanguage(LanguageModel.GERMAN, LanguageModel.GERMAN_FONT); break;
			case LanguageType.japanese:				SetLanguage(LanguageModel.JAPANESE, LanguageModel.JAPANESE_FONT); break;
			case LanguageType.korean:				SetLanguage(LanguageModel.KOREAN, LanguageModel.KOREAN_FONT); break;
			case LanguageType.russian:				SetLanguage(LanguageModel.RUSSIAN, LanguageModel.RUSSIAN_FONT); break;
			case LanguageType.brazilianPortuguese:	SetLanguage(LanguageModel.BRAZILIAN_PORTUGUESE, LanguageModel.BRAZILIAN_PORTUGUESE_FONT); break;
			case LanguageType.mandarin:				SetLanguage(LanguageModel.MANDARIN, LanguageModel.MANDARIN_FONT); break;
			// English and every LanguageType without its own case end up here.
			default:								SetLanguage(LanguageModel.ENGLISH, LanguageModel.ENGLISH_FONT); break;
		}
	}

	private void SetLanguage(string language, string font)
	{
		Localization.instance.currentLanguage = language;
		// Resources.Load gives null when no asset exists at that path, and the cast gives null for
		// a non-UIFont asset, so defaultFont can be left null.
		languageModel.defaultFont = Resources.Load(font, typeof(UIFont)) as UIFont;
	}

	/// <summary>
	/// A device language the game has no text for is shown in English.
	/// </summary>
	private LanguageType SystemLanguageType()
	{
		switch (Application.systemLanguage)
		{
			case SystemLanguage.Italian:	return LanguageType.italian;
			case SystemLanguage.French:		return LanguageType.french;
			case SystemLanguage.Spanish:	return LanguageType.spanish;
			case SystemLanguage.German:		return LanguageType.german;
			case SystemLanguage.Japanese:	return LanguageType.japanese;
			case SystemLanguage.Korean:		return LanguageType.korean;
			case SystemLanguage.Russian:	return LanguageType.russian;
			// Any Portuguese device language maps to Brazilian Portuguese.
			case SystemLanguage.Portuguese:	return LanguageType.brazilianPortuguese;
			case SystemLanguage.Chinese:	return LanguageType.mandarin;
			default:						return LanguageType.english;
		}
	}
}
