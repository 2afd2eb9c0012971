// Stand-in for the Lumos analytics plug-in: Lumos.Event records the event here; nothing is sent anywhere.
using System.Collections.Generic;

public static class Lumos
{
	public static readonly List<string> Events = new List<string>();
	public static void Event(string name) { Events.Add(name); }
	public static void Event(string name, float value) { Events.Add(name + "=" + value); }
}
