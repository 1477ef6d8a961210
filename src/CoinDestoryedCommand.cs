/*
 * Returns a destroyed coin to the object pool under the given name and removes it from the coins
 * model. It looks the coin up first in the current area and then in the previous one. An object
 * found in neither area is left as it is.
 */
using UnityEngine;
using IoC;
using Command;

public class CoinDestoryedCommand : ICommand 
{
	[Inject]
	public CoinsModel model { private get; set; }
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	public GameObject touchedObj { private get; set; }
	public string name { private get; set; }
	
	public void Execute()
	{
		GameObject area = generateAreaModel.currentArea.gameObject;

		if(model.IsCoin(touchedObj, area))
		{
			RemoveCoin(area);
			return;
		}

		Transform preArea = generateAreaModel.previousArea;

		if(preArea != null)
		{
			if(model.IsCoin(touchedObj, preArea.gameObject))
			{
				RemoveCoin(preArea.gameObject);
			}
		}
	}

	private void RemoveCoin(GameObject area)
	{
		ObjectPoolModel.instance.PoolObject(touchedObj, name);
		model.RemoveCoinObject(touchedObj, area);
	}
}
