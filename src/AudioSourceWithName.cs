/*
 * Pairs a Unity AudioSource with a string name.
 */
using UnityEngine;

public struct AudioSourceWithName
{
	public AudioSource audioSource;
	public string name;
}
