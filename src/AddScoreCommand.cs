/*
 * Adds the amount from a score record to the score model and passes the record's multiplier value
 * along with it.
 */
using UnityEngine;
using IoC;

public class AddScoreCommand : Command.ICommand 
{
	[Inject]
	public ScoreModel model { private get; set; }

	public AddScore addScore { private get; set; }

	public void Execute ()
	{
		model.AddScore(addScore.amount, addScore.multiplier);
	}
}
