/*
 * A pop-up object with its audio type, length, pause flag and an Action callback.
 */
using UnityEngine;
using System;

public struct PopUpData 
{
	public GameObject popUp;
	public AudioType audioType;
	public float length;
	public bool pause;
	public Action callback;
}
