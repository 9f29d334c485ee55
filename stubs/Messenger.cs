// Stand-in for the messenger plug-in, the scripts' event hub: a broadcast calls the listeners
// registered under its name at that moment; with none, nothing happens.
using System;
using System.Collections.Generic;

public static class Messenger
{
	static readonly Dictionary<string, Action> listeners = new Dictionary<string, Action>();

	public static void AddListener(string eventType, Action handler)
	{
		Action registered;
		listeners.TryGetValue(eventType, out registered);
		listeners[eventType] = registered + handler;
	}

	public static void RemoveListener(string eventType, Action handler)
	{
		Action registered;
		listeners.TryGetValue(eventType, out registered);
		listeners[eventType] = registered - handler;
	}

	public static void Broadcast(string eventType)
	{
		Action registered;
		if (listeners.TryGetValue(eventType, out registered) && registered != null)
			registered();
	}
}

public static class Messenger<T>
{
	static readonly Dictionary<string, Action<T>> listeners = new Dictionary<string, Action<T>>();

	public static void AddListener(string eventType, Action<T> handler)
	{
		Action<T> registered;
		listeners.TryGetValue(eventType, out registered);
		listeners[eventType] = registered + handler;
	}

	public static void RemoveListener(string eventType, Action<T> handler)
	{
		Action<T> registered;
		listeners.TryGetValue(eventType, out registered);
		listeners[eventType] = registered - handler;
	}

	public static void Broadcast(string eventType, T arg)
	{
		Action<T> registered;
		if (listeners.TryGetValue(eventType, out registered) && registered != null)
			registered(arg);
	}
}
