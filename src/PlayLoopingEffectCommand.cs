using UnityEngine;
using IoC;
using Command;

/// <summary>
/// Starts the looping effect of a type at a position. A loop of that type already running is kept;
/// StopLoopEffectCommand returns it to the pool.
/// </summary>
public class PlayLoopingEffectCommand : ICommand 
{
	[Inject]
	public EffectsModel effectsModel { private get; set; }
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public EffectType effectType { private get; set; }
	public Vector3 position { private get; set; }

	public virtual void Execute()
	{
		GameObject effect = LoopingEffect();
		if(effect != null)
		{
			effect.transform.position = position;
		}
	}

	protected GameObject LoopingEffect()
	{
		GameObject effect = effectsModel.GetLoopingEffect(effectType);
		if(effect == null)
		{
			effect = objectPoolModel.GetObjectForType(GetEffectName(), true);
			if(effect != null)
			{
				effectsModel.AddLoopingEffect(effectType, effect);
			}
		}
		return effect;
	}

	private string GetEffectName()
	{
		// The player's smoke trail has its own pool entry; the other looping effects are pooled
		// under their type's name.
		if(effectType == EffectType.SmokeTrail)
		{
			return "PlayerCharacterSmokeTrail";
		}
		return effectType.ToString();
	}
}
