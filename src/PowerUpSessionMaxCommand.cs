/*
 * Each time area movement ends, this raises the upper bound used by the random power-up pick,
 * based on seconds since this command was built.
 */
using UnityEngine;

public class PowerUpSessionMaxCommand : Command.ICommand
{
	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	/// <summary>
	/// Set when the command object is created, which happens when the controller builds its
	/// commands.
	/// </summary>
	float startTime = Time.time;

	public void Execute()
	{
		PowerUpSessionMaxValue();
	}

	void PowerUpSessionMaxValue()
	{
		var timePlayed = Time.time - startTime;

		// The checks run in ascending order, so the highest threshold reached wins. At 120 s the
		// cap goes 97.5, then 98.5, then 99.5. Below 25 s the model value is left untouched.
		if(timePlayed >= 25)
		{
			powerUpModel.powerUpSessionMax = 97.5f;
		}

		if(timePlayed >= 50)
		{
			powerUpModel.powerUpSessionMax = 98.5f;
		}

		if(timePlayed >= 100)
		{
			powerUpModel.powerUpSessionMax = 99.5f;
		}

		if(timePlayed >= 250)
		{
			powerUpModel.powerUpSessionMax = 100.0f;
		}
	}
}
