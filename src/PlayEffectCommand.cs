/*
 * Places a pooled visual effect described by the effect details. It checks whether the effect may
 * play and maps its type to a pool name. It then parents the object to the current area at the
 * requested world position and records it in the effects model under that name. If the pool
 * returns no object, nothing is placed or recorded.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayEffectCommand : ICommand 
{
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }
	[Inject]
	public EffectsModel effectsModel { private get; set; }
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }

	public EffectDetails effectDetails { private get; set; }

	public void Execute()
	{
		if(ShouldPlayEffect())
		{
			GameObject effect = PooledObject(GetEffectName());

			if(effect != null)
			{
				// A zero rotation vector leaves the pooled object's existing rotation in place.
				if(effectDetails.rotation != Vector3.zero)
				{
					effect.transform.eulerAngles = effectDetails.rotation;
				}

				// Parenting comes first, and position is in world space, so the effect lands on
				// the given point wherever the area sits.
				effect.transform.parent = generateAreaModel.currentArea.transform;
				effect.transform.position = effectDetails.position;

				Effect placedEffect = new Effect();
				placedEffect.effectObj = effect;
				// The name is looked up again so the record carries the same pool key the object
				// was taken under.
				placedEffect.name = GetEffectName();
				effectsModel.AddEffect(placedEffect);
			}
		}
	}
	
	private bool ShouldPlayEffect()
	{
		// While the area skip power-up is active, enemy disappear, rock hit and exploding barrel
		// effects are suppressed.
		if(powerUpModel.areaSkip == PowerUpInUse.InUse)
		{
			if(effectDetails.effectType == EffectType.EnemyDisappear || effectDetails.effectType == EffectType.RockHitEffect
			   || effectDetails.effectType == EffectType.ExplodingBarrel)
			{
				return false;
			}
		}
		
		return true;
	}

	private string GetEffectName()
	{
		// Pool names do not always match enum names; for example, CoconutExplodeLeft maps to
		// CoconutExplodingLeft and BarrelHit to BarrelHitEffect. A new pooled effect type needs
		// its own case here.
		switch (effectDetails.effectType)
		{
			case (EffectType.BarrelHit):
				return "BarrelHitEffect";
			case(EffectType.BombPowerUpExplosion):
				return "PlayerBombExplosionEffect";
			case(EffectType.EnemyHit):
				return "EnemyHitEffect";
			case(EffectType.EnemyDisappear):
				return "EnemyDisappearEffect";
			case(EffectType.EnemyMageChangePosition):
				return "EnemyMageChangePositionEffect";
			case(EffectType.ExplodingBarrel):
				return "ExplodingBarrelEffect";
			case(EffectType.CoinPickUpEffect):
				return "CoinPickUpEffect";
			case(EffectType.ComboFirework):
				return "ComboFirework";
			case(EffectType.RockHitEffect):
				return "RockHitEffect";
			case(EffectType.StaticDoubleHitEffect):
				return "StaticDoubleHitEffect";
			case(EffectType.TikiChangePoofEffect):
				return "TikiChangePoofEffect";
			case(EffectType.ProjectileTornado):
				return "ProjectileTornado";
			case(EffectType.CannonSmoke):
				return "CannonSmoke";
			case(EffectType.CactusHit):
				return "CactusHit";
			case(EffectType.TikiTotemSpikeHit):
				return "TikiTotemSpikeHit";
			case(EffectType.PlayerCharacterCutlassSlash):
				return "PlayerCharacterCutlassSlash";
			case(EffectType.CoconutExplodeLeft):
				return "CoconutExplodingLeft";
			case(EffectType.CoconutExplodeRight):
				return "CoconutExplodingRight";
			case(EffectType.BananaExplodingLeft):
				return "BananaExplodingLeft";
			case(EffectType.BananaExplodingRight):
				return "BananaExplodingRight";
			case(EffectType.OneHitExplode):
				return "OneHitExploding";
			case(EffectType.EnemyProjectileHit):
				return "EnemyProjectileHit";
			case(EffectType.AreaSkipEffect):
				return "AreaSkipEffect";
		}

		// Any type without a case falls through to a null name.
		return null;
	}
	
	private GameObject PooledObject(string type)
	{
		return objectPoolModel.GetObjectForType(type, true);
	}
}
