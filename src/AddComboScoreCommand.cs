/*
 * Turns a combo count into points through the combo model and adds them to the score model with
 * the second argument set to true.
 */
using UnityEngine;
using IoC;

public class AddComboScoreCommand : Command.ICommand 
{
	[Inject]
	public ScoreModel model { private get; set; }
	
	[Inject]
	public ComboModel comboModel { private get; set; }
	
	public int comboAmount { private get; set; }
	
	public void Execute ()
	{	
		int score = comboModel.GetComboScore(comboAmount);
		model.AddScore(score, true);
	}
}
