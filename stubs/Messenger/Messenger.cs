// Stand-in for the Messenger library: string-keyed events over the Callback delegates, broadcast
// synchronously in the order listeners were added. A listener or broadcast whose signature differs
// from the event's throws; a broadcast with no listener does nothing.
using System;
using System.Collections.Generic;

/// <summary>
/// Each event's listeners are held as one combined delegate in a static table. Cleanup empties the
/// whole table here, unlike the Messenger library, whose Cleanup keeps events marked permanent; no
/// event can be marked permanent in this stub.
/// </summary>
public class MessengerException : Exception
{
	public MessengerException(string message) : base(message) { }
}

public static class Messenger
{
	public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

	static void Add(string eventType, Delegate listener)
	{
		Delegate current;
		if (eventTable.TryGetValue(eventType, out current) && current != null && current.GetType() != listener.GetType())
			throw new MessengerException("Attempting to add listener with inconsistent signature for event type " + eventType
				+ ". Current listeners have type " + current.GetType().Name + " and listener being added has type " + listener.GetType().Name);
		eventTable[eventType] = Delegate.Combine(current, listener);
	}

	static void Remove(string eventType, Delegate listener)
	{
		Delegate current;
		if (!eventTable.TryGetValue(eventType, out current))
			throw new MessengerException("Attempting to remove listener for type " + eventType + " but Messenger doesn't know about this event type.");
		if (current.GetType() != listener.GetType())
			throw new MessengerException("Attempting to remove listener with inconsistent signature for event type " + eventType);
		current = Delegate.Remove(current, listener);
		if (current == null) eventTable.Remove(eventType); else eventTable[eventType] = current;
	}

	static T Listeners<T>(string eventType) where T : class
	{
		Delegate current;
		if (!eventTable.TryGetValue(eventType, out current)) return null;
		T listeners = current as T;
		if (listeners == null)
			throw new MessengerException("Broadcasting message " + eventType + " but listeners have a different signature than the broadcaster.");
		return listeners;
	}

	public static void AddListener(string eventType, Callback handler) { Add(eventType, handler); }
	public static void AddListener<T>(string eventType, Callback<T> handler) { Add(eventType, handler); }
	public static void AddListener<T, U>(string eventType, Callback<T, U> handler) { Add(eventType, handler); }
	public static void AddListener<T, U, V>(string eventType, Callback<T, U, V> handler) { Add(eventType, handler); }

	public static void RemoveListener(string eventType, Callback handler) { Remove(eventType, handler); }
	public static void RemoveListener<T>(string eventType, Callback<T> handler) { Remove(eventType, handler); }
	public static void RemoveListener<T, U>(string eventType, Callback<T, U> handler) { Remove(eventType, handler); }
	public static void RemoveListener<T, U, V>(string eventType, Callback<T, U, V> handler) { Remove(eventType, handler); }

	public static void Broadcast(string eventType)
	{
		Callback listeners = Listeners<Callback>(eventType);
		if (listeners != null) listeners();
	}

	public static void Broadcast<T>(string eventType, T arg1)
	{
		Callback<T> listeners = Listeners<Callback<T>>(eventType);
		if (listeners != null) listeners(arg1);
	}

	public static void Broadcast<T, U>(string eventType, T arg1, U arg2)
	{
		Callback<T, U> listeners = Listeners<Callback<T, U>>(eventType);
		if (listeners != null) listeners(arg1, arg2);
	}

	public static void Broadcast<T, U, V>(string eventType, T arg1, U arg2, V arg3)
	{
		Callback<T, U, V> listeners = Listeners<Callback<T, U, V>>(eventType);
		if (listeners != null) listeners(arg1, arg2, arg3);
	}

	/// <summary>Removes every listener.</summary>
	public static void Cleanup() { eventTable.Clear(); }

	public static void CleanAndDestroy() { Cleanup(); }
}
