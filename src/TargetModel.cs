/*
 * Maps transforms to target objects. Adding an existing transform replaces its target rather than
 * throwing, and GetTargets returns the live dictionary rather than a copy.
 */
using System.Collections.Generic;
using UnityEngine;

public class TargetModel{

    public GameObject target;

    public float targetY = 0.4f;

    private Dictionary<Transform, GameObject> targets = new Dictionary<Transform, GameObject>(); 

    public void AddTarget(Transform transform, GameObject target){
        targets[transform] = target;
    }

    public void ClearTargets(){
        targets.Clear();
    }

    public Dictionary<Transform, GameObject> GetTargets(){
        return targets;
    }
}
