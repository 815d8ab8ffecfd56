// Stand-in for the game and its DMT mod loader, which can't be had here:
// only what the mod calls, and a host Main that loads the mod and runs one engine.
using System;
using System.Reflection;

namespace DMT
{
	public interface IHarmony
	{
		void Start();
	}
}

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object _message) => Console.WriteLine(_message);
	}
}

public enum EnumGameStats { BloodMoonDay }

public static class GameStats
{
	public static int bloodMoonDay;
	public static int GetInt(EnumGameStats _stat) => bloodMoonDay;
}

public static class SkyManager
{
	public static float dayCount;
	public static float hour;
	public static float TimeOfDay() => hour;
}

public class VPEngine
{
	public bool isRunning = true;
	public void Update(float _dt) { }
	void stopEngine(bool _b) => isRunning = false;
}

public static class Host
{
	// Loads the mod as the DMT loader does, then runs one Update: blood moon day, day, hour.
	static void Main(string[] _args)
	{
		foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
			if (!type.IsInterface && typeof(DMT.IHarmony).IsAssignableFrom(type))
				((DMT.IHarmony)Activator.CreateInstance(type)).Start();
		GameStats.bloodMoonDay = int.Parse(_args[0]);
		SkyManager.dayCount = float.Parse(_args[1]);
		SkyManager.hour = float.Parse(_args[2]);
		VPEngine engine = new VPEngine();
		engine.Update(0.02f);
		Console.WriteLine(engine.isRunning ? "Engine running" : "Engine stopped");
	}
}
