/*
 * Requests product data from the external store for every ExternalStoreItemID except Null and
 * Restore. It does this only while the store reports that its product list is not yet loaded.
 */
using UnityEngine;
using Command;
using System;

public class GetExternalItemsForSaleCommand : ICommand
{
	[IoC.Inject] public IExternalStorePurchase 			externalStorePurchase 			{ private get; set; }
	
	public void Execute()
	{
		if (!externalStorePurchase.productListLoaded)
		{
			Array enumTypes = Enum.GetValues(typeof(ExternalStoreItemID));
			// The array is sized for all enum values minus the two excluded ones.
			string[] values = new string[enumTypes.Length-2];
			for (int i = 0; i < enumTypes.Length; i++)
			{
				if (enumTypes.GetValue(i).ToString() != ExternalStoreItemID.Null.ToString() && enumTypes.GetValue(i).ToString() != ExternalStoreItemID.Restore.ToString())
				{
					values[i] = enumTypes.GetValue(i).ToString();
				}			
			}
			externalStorePurchase.RequestProductData(values);
		}
	}

}
