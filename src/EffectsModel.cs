/*
 * Keeps a list of one-shot effects and, for each EffectType, one looping effect object.
 * GetAllEffects returns the live list, which ClearEffects empties.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectsModel {
    List<Effect> effects = new List<Effect>();
    Dictionary<EffectType, GameObject> loopingEffects;

    public EffectsModel() {
        // Keys are compared with EffectTypeEnumComparer.Instance rather than the default comparer.
        loopingEffects = new Dictionary<EffectType, GameObject>(EffectTypeEnumComparer.Instance);
    }

    public void AddLoopingEffect(EffectType effect, GameObject effectObject) {
        loopingEffects[effect] = effectObject;
    }

    public GameObject GetLoopingEffect(EffectType effect) {
        return (loopingEffects.ContainsKey(effect)) ? loopingEffects[effect] : null;
    }

    public void RemoveLoopingEffect(EffectType effect) {
        // The key stays with a null value, and GetLoopingEffect then returns null for it.
        loopingEffects[effect] = null;
    }

    public void AddEffect(Effect effect) {
        effects.Add(effect);
    }

    public List<Effect> GetAllEffects() {
        return effects;
    }
    public void ClearEffects() {
        effects.Clear();
    }

}
