using System.Collections.Generic;
using IoC;
using Command;

/// <summary>
/// Returns every effect PlayEffectCommand placed to the pool, under the name it was taken by.
/// </summary>
public class RemoveEffectsCommand : ICommand 
{
	[Inject]
	public EffectsModel effectsModel { private get; set; }
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public void Execute()
	{
		List<Effect> effects = effectsModel.GetAllEffects();
		for(int i = 0; i < effects.Count; i++)
		{
			objectPoolModel.PoolObject(effects[i].effectObj, effects[i].name);
		}
		effectsModel.ClearEffects();
	}
}
