/*
 * Stores the language carried by CHANGE_LANGUAGE on the settings model; it starts listening once
 * injected.
 */
using UnityEngine;
using IoC;

public class SettingsController : IInitialize
{		
	[Inject]
	public SettingsModel model { private get; set; }

	public void OnInject()
	{
		Messenger.AddListener<LanguageType>("CHANGE_LANGUAGE", new Callback<LanguageType>(ChangeLanguage));
	}

	private void ChangeLanguage(LanguageType language)
	{
		model.language = language;
	}
}
