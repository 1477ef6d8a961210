/*
 * Shows the about-us screen when ABOUT_US_SCREEN is broadcast, after logging that message as an
 * analytics event. It deactivates the screen again when TITLE_SCREEN arrives.
 */
using UnityEngine;
using IoC;

public class AboutUsScreenPresentation : IInitialize {

	
	[Inject]
	public ScreenModel model {private get;set;}
	
	[Inject]
	public IAnalytics analytics {private get;set;}
	
	public AboutUsScreenPresentation(){
	}
	
	public void OnInject()
	{
		Messenger.AddListener(GlobalMessages.ABOUT_US_SCREEN, DisplayScreeen);

		Messenger.AddListener(GlobalMessages.TITLE_SCREEN, HideScreen);
	}
	
	private void DisplayScreeen()
	{
		analytics.LogEvent(GlobalMessages.ABOUT_US_SCREEN);
		model.SetCurrentScreenActive(model.aboutUsScreen); 
	}
	
	private void HideScreen()
	{
        model.aboutUsScreen.SetActive(false); 	
	}

}
