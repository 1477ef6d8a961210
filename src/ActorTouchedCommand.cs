/*
 * Passes a touch and its hit point to the object's ActorBase when that actor belongs to the
 * current area and the combo model still allows a combo.
 */
using IoC;
using UnityEngine;
using Command;

public class ActorTouchedCommand : ICommand{

	[Inject]
	public ActorModel model{
		private get;
		set;
	}

	[Inject]
	public ComboModel comboModel{
		private get;
		set;
	}

	[Inject]
	public IGenerateAreaModel generateAreaModel{
		private get;
		set;
	}
	
	public GameObject actorObj{
		private get;
		set;
	}

	public Vector3 hitPoint{
		private get;
		set;
	}
	
	public void Execute ()
	{
		GameObject area = generateAreaModel.currentArea.gameObject;

		ActorBase actor = actorObj.GetComponent<ActorBase>();
		// All four checks must pass, so touches are ignored once the combo maximum is reached or
		// while canCombo is false.
		if(actor != null && model.IsActor(actor, area) && !comboModel.MaxComboReached() && comboModel.canCombo)
		{
			actor.Touched(hitPoint);
		}
	}
}
