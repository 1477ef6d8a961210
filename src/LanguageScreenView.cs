/*
 * Lets the player pick a display language. Clicks anywhere reach OnClickDelegate through the
 * shared generic event handler, which is subscribed in OnEnable and unsubscribed in OnDisable. A
 * click on one of the ten language buttons broadcasts CHANGE_LANGUAGE and then SETTINGS. The
 * highlight is moved under the button of the current settingsModel.language and centred on it,
 * both in Start after injection and on each later enable.
 */
using UnityEngine;
using IoC;

public class LanguageScreenView : MonoBehaviour 
{
	public GameObject englishButton;
	public GameObject italianButton;
	public GameObject frenchButton;
	public GameObject spanishButton;
	public GameObject germanButton;
	public GameObject japaneseButton;
	public GameObject koreanButton;
	public GameObject russianButton;
	public GameObject brazilianPortugueseButton;
	public GameObject mandarinButton;
	
	public GameObject backButton;
	
	public GameObject highlight;
	
	/// <summary>
	/// Filled by MonoInjection.Inject in Start and null before that, which is why
	/// SetLangugeHighlight checks it.
	/// </summary>
	[Inject]
	public SettingsModel settingsModel {private get;set;}
	
	public void Start()	
	{
		MonoInjection.Inject(this);
		SetLangugeHighlight();
	}
	
	/// <summary>
	/// On the first activation OnEnable runs before Start, so this highlight call does nothing
	/// because settingsModel is still unset; Start repeats it after injection.
	/// </summary>
	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		SetLangugeHighlight();
	}
	
	void SetLangugeHighlight()
	{
		if(settingsModel != null)
		{
			Debug.Log("set lanauge highlight " + settingsModel.language);
			// A language with no matching case leaves the highlight under the button it last had,
			// though it is still recentred below.
			switch (settingsModel.language)
			{
				case (LanguageType.english):
					highlight.transform.parent = englishButton.transform;
					break;
				case (LanguageType.italian):
					highlight.transform.parent = italianButton.transform;
					break;
				case (LanguageType.french):
					highlight.transform.parent = frenchButton.transform;
					break;	
				case (LanguageType.spanish):
					highlight.transform.parent = spanishButton.transform;
					break;	
				case (LanguageType.german):
					highlight.transform.parent = germanButton.transform;
					break;	
				case (LanguageType.japanese):
					highlight.transform.parent = japaneseButton.transform;
					break;
				case (LanguageType.korean):
					highlight.transform.parent = koreanButton.transform;
					break;
				case (LanguageType.russian):
					highlight.transform.parent = russianButton.transform;
					break;
				case (LanguageType.brazilianPortuguese):
					highlight.transform.parent = brazilianPortugueseButton.transform;
					break;
				case (LanguageType.mandarin):
					highlight.transform.parent = mandarinButton.transform;
					break;
			}
			// Assigning transform.parent keeps the world position, so zeroing the local position
			// is what moves the highlight onto the new button's origin.
			highlight.transform.localPosition = Vector3.zero;
		}
	}
	
	void OnClickDelegate(GameObject obj)
	{
		// The handler fires for clicks on any object, so the touched object is compared with each
		// button; base.enabled skips clicks while this component is disabled.
		if(UICamera.currentTouch.current != null && base.enabled)
		{
			GameObject go = UICamera.currentTouch.current;
			if(go == englishButton)
			{
				LanguageButton(LanguageType.english);
			}
			if(go == italianButton)
			{
				LanguageButton(LanguageType.italian);
			}
			if(go == frenchButton)
			{
				LanguageButton(LanguageType.french);
			}
			if(go == spanishButton)
			{
				LanguageButton(LanguageType.spanish);
			}
			if(go == germanButton)
			{
				LanguageButton(LanguageType.german);
			}
			if(go == japaneseButton)
			{
				LanguageButton(LanguageType.japanese);
			}
			if(go == koreanButton)
			{
				LanguageButton(LanguageType.korean);
			}
			if(go == russianButton)
			{
				LanguageButton(LanguageType.russian);
			}
			if(go == brazilianPortugueseButton)
			{
				LanguageButton(LanguageType.brazilianPortuguese);
			}
			if(go == mandarinButton)
			{
				LanguageButton(LanguageType.mandarin);
			}
			if(go == backButton)
			{
				Messenger.Broadcast("SETTINGS");
			}
		}
	}
	
	/// <summary>
	/// After the language change it sends the same SETTINGS message as the back button, in that
	/// order.
	/// </summary>
	void LanguageButton(LanguageType language)
	{
		Messenger.Broadcast<LanguageType>("CHANGE_LANGUAGE", language);
		Messenger.Broadcast("SETTINGS");
	}
	
	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
