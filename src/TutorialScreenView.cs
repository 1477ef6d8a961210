/*
 * Shows and hides a localized tutorial pop-up on DISPLAY_POPUP_TEXT and HIDE_POPUP_TEXT, scaling
 * it between 0.9 and 1 over 0.1 seconds. The last key is kept so a language change can show the
 * same text again.
 */
using UnityEngine;
using System;
using System.Collections;
using IoC;

public class TutorialScreenView : MonoBehaviour {

	public GameObject panel;
	public GameObject popUp;
	public GameObject popUpText;

	UILabel						popUpLabel;

	string 						keyString;

	[Inject]
	public TutorialModel 		tutorialModel 				{ private get; set; }

	public void Start() {
		MonoInjection.Inject(this);
		SetUpLabels();
		Listeners();
		// Starts the pop-up hidden by tweening it down and deactivating it.
		HidePopUp();
	}

	void SetUpLabels() {
		popUpLabel = popUpText.GetComponent<UILabel>();
	}

	void Listeners() {
		Messenger.AddListener<String>("DISPLAY_POPUP_TEXT", DisplayPopUp);
		Messenger.AddListener("HIDE_POPUP_TEXT", HidePopUp);
		Messenger.AddListener<LanguageType>("CHANGE_LANGUAGE", ChangeLanguage);
	}

	void ChangeLanguage(LanguageType lang) {
		// popUpLabel is null until Start has run. The pop-up is only refreshed while the tutorial
		// is playing and the pop-up is shown.
		if(popUpLabel != null && tutorialModel.playTutorial && popUp.activeSelf) {
			Coroutiner.StartCoroutine(ChangeLanguage());
		}
	}

	IEnumerator ChangeLanguage() {
		yield return new WaitForEndOfFrame();
		HidePopUp();
		DisplayPopUp(keyString);
		// The panel is turned off for one frame and back on.
		panel.SetActive(false);
		yield return null;
		panel.SetActive(true);
	}

	void DisplayPopUp(string key) {
		// Saved for redisplay after CHANGE_LANGUAGE.
		keyString = key;
		popUpLabel.text = Localization.instance.Get(key);
		popUp.SetActive(true);
		Vector3 originalScale = new Vector3(0.9f, 0.9f, 1);
		popUp.transform.localScale = originalScale;
		TweenScale.Begin(popUp, 0.1f, Vector3.one);
	}

	void HidePopUp() {
		Vector3 originalScale = new Vector3(0.9f, 0.9f, 1);
		TweenScale.Begin(popUp, 0.1f, originalScale).onFinished = delegate(UITweener tween) {
			// Deactivated only once the shrink tween finishes.
			popUp.SetActive(false);
		};
	}
	
}
