/*
 * Links the UIRoot to the atlas model and picks a form factor from the screen's aspect ratio. For
 * the wider iPhone form it stretches the root's manual height, and it chooses the ultra retina
 * atlas when the screen is wider than 2000 pixels.
 */
using System;
using UnityEngine;
using IoC;

public class UiSettingsMediator : MonoBehaviour
{
	[Inject]
	public AtlasModel atlasModel { private get; set; }

	[Inject]
	public IAnalytics analytics { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);

		// Get the UIRoot component.
		var uiRoot = gameObject.GetComponent<UIRoot>();
		atlasModel.root = uiRoot;

		// Make sure we start with the right resolution.
		double ratio = (double)Screen.width / (double)Screen.height;
		double roundRatio = System.Math.Round(ratio, 1, MidpointRounding.AwayFromZero);
		FormFactor currentFormFactor = FormFactor.iPhone;

		// Width over height is rounded to one decimal. 1024x768 gives 1.33, which rounds to 1.3,
		// so iPad; 1920x1080 gives 1.78, which rounds to 1.8, so iPhone. Portrait sizes fall below
		// 1, so they always count as iPad.
		if (roundRatio <= 1.3)
		{
			currentFormFactor = FormFactor.iPad;
		}

		if (currentFormFactor == FormFactor.iPhone)
		{
			// Scales the design height by 16/14, so a manual height of 700 becomes 800.
			int height = Mathf.RoundToInt(uiRoot.manualHeight * 16 / 14);
			uiRoot.manualHeight = height;
		}

		// Only the width is checked, so a screen 2048 pixels wide gets the ultra retina atlas
		// whatever its height.
		if (Screen.width > 2000)
		{
			atlasModel.SetUltraRetinaAtlas ();
		}
		else
		{
			atlasModel.SetRetinaAtlas ();
		}
	}
}
