/*
 * Calls Touched on a coin's CoinTouchObject if the coins model lists it in the current area or,
 * failing that, in the previous area. Objects in neither area are ignored.
 */
using UnityEngine;
using IoC;
using Command;

public class CoinTouchedCommand : ICommand
{
	[Inject]
	public CoinsModel model { private get; set; }
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	public GameObject touchedObj { private get; set; }

	public void Execute()
	{
		GameObject area = generateAreaModel.currentArea.gameObject;

		if(model.IsCoin(touchedObj, area))	
		{
			CoinTouched();
			return;
		}

		Transform preArea = generateAreaModel.previousArea;
		
		if(preArea != null)
		{
			if(model.IsCoin(touchedObj, preArea.gameObject))	
			{
				CoinTouched();
			}
		}
	}

	private void CoinTouched()
	{
		CoinTouchObject coin = touchedObj.GetComponent<CoinTouchObject>();
		coin.Touched();
	}
}
