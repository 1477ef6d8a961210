/*
 * Base class for screen presentations. When SCREENS_SET is broadcast, each subclass assigns screen
 * and analyticsScreen in its SetScreen override, and DisplayScreen and HideScreen then act on
 * those values. Views subscribe through RegisterPropertyUpdate, and subclasses notify them by
 * string key through UpdateProperty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using IoC;

public abstract class AbstractPresentation
{
	[Inject]
	public ScreenModel screenModel {protected get;set;}
	
	[Inject]
	public IAnalytics analytics {protected get;set;}

	protected GameObject screen {private get; set;}
	
	protected string analyticsScreen {private get; set;}
	
	public Action<string> propertyUpdate; 

	private Dictionary<string, Action> callbackDictionary = null;

	public AbstractPresentation()
	{
		// Because the constructor subscribes to SCREENS_SET, every subclass gets its SetScreen
		// override called without registering the listener itself.
		Messenger.AddListener(GlobalMessages.SCREENS_SET, SetScreen);
	}
	
	protected virtual void SetScreen()
	{
	}
	
	protected void DisplayScreen()
	{
		analytics.LogEvent(analyticsScreen);
		screenModel.SetCurrentScreenActive(screen);
	}
	
	protected void HideScreen()
	{
		// Does nothing if SetScreen has not assigned a screen yet.
		if (screen != null)
		{
			screen.SetActive(false);
		}
	}


	public void RegisterPropertyUpdate(string type, Action callback)
	{
		if (callbackDictionary == null) 
		{
			callbackDictionary = new Dictionary<string, Action>();
		}
		
		// Each key holds one callback, so registering the same key again replaces the earlier one.
		callbackDictionary[type] = callback;
	}
	
	protected void UpdateProperty(string type)
	{
		if (callbackDictionary != null)
		{	
			if (callbackDictionary.ContainsKey(type))
			{	
				// A null callback is removed from the dictionary instead of being invoked.
				if (callbackDictionary[type]!= null) 
				{   
					callbackDictionary[type]();
				} 
				else 
				{
					callbackDictionary.Remove(type);
				}
			}	
		}
	}
}
