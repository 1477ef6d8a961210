using IoC;
using Command;

/// <summary>
/// Returns the running looping effect of a type to the pool.
/// </summary>
public class StopLoopEffectCommand : ICommand 
{
	[Inject]
	public EffectsModel effectsModel { private get; set; }
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public EffectType effectType { private get; set; }

	public void Execute()
	{
		// Looping effects are named after their pool entry, so they go back under their own name.
		objectPoolModel.PoolObject(effectsModel.GetLoopingEffect(effectType));
		effectsModel.RemoveLoopingEffect(effectType);
	}
}
