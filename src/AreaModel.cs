/*
 * Tracks progress through the current area (kills left, coin target, area flags) and the count of
 * completed areas. The lifetime, mission and best totals are read from and written to the injected
 * permanent data service, which must be set before areasComplete is assigned.
 */
using UnityEngine;
using IoC;

public class AreaModel
{
	public int killsNeededToEndArea;
	public int areaCurrentKills;
    public int coinsNeededToEndCoinArea = 28;
    public bool siegeArea;
    public bool coinArea;
    public bool introArea;
	
	private int _areasComplete;
	private int _moveArea = 11;

	public AreaModel()
	{
	}

	[Inject]
	public IPermanentDataService permanentDataService
	{
		private get;
		set;
	}

	public void LowerAmountedNeededToEndArea()
	{		
		killsNeededToEndArea--;		
	}

    public int areasComplete
    {
        get
        {
            return _areasComplete;
        }

        // Every assignment, even of the same value, adds one to both the lifetime and the mission
        // totals. The best total rises only when the new value exceeds it, so setting 12 when the
        // best is 10 makes it 12.
        set
        {
            _areasComplete = value;

			totalAmountOfAreasComplete ++;

			totalAmountOfAreasCompleteInMission++;

			if(_areasComplete > highestAmountOfAreasComplete)
			{
				highestAmountOfAreasComplete = _areasComplete;
			}
        }
    }
	
	public int totalAmountOfAreasComplete
	{
		get
		{
			return permanentDataService.totalAmountOfAreasComplete;
		}

		private set
		{
			permanentDataService.totalAmountOfAreasComplete = value;
		}
	}

	public int totalAmountOfAreasCompleteInMission
	{
		get
		{
			return permanentDataService.totalAmountOfAreasCompleteInMission;
		}

		private set
		{
			permanentDataService.totalAmountOfAreasCompleteInMission = value;
		}
	}

	public int highestAmountOfAreasComplete
	{
		get
		{
			return permanentDataService.highestAmountOfAreasComplete;
		}

		private set
		{
			permanentDataService.highestAmountOfAreasComplete = value;
		}
	}

	public int moveArea
	{
		get
		{
			return _moveArea;
		}

		set
		{
			_moveArea = value;
		}
	}
}
