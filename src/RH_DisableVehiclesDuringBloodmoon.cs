/*
 * Stops vehicle engines during a blood moon night. At startup, Harmony applies every patch in this
 * assembly, and a prefix on the engine's Update stops the engine and skips the original while the
 * night lasts.
 */
using System;
using System.Reflection;
using DMT;
using UnityEngine;
using HarmonyLib;

public class RH_DisableVehiclesDuringBloodmoon
{
	public class RH_DisableVehiclesDuringBloodmoon_Init : IHarmony
	{
		public void Start()
		{
			Debug.Log(" Loading Patch : " + GetType().ToString());
			HarmonyLib.Harmony harmony = new HarmonyLib.Harmony(GetType().ToString());
			harmony.PatchAll(Assembly.GetExecutingAssembly());
		}
	}

	[HarmonyPatch(typeof(VPEngine))]
	[HarmonyPatch("Update")]
	[HarmonyPatch(new Type[] { typeof(float) })]
	public class PatchVPEngineUpdate
	{
		private static bool Prefix(VPEngine __instance, float _dt)
		{
			int dayCount = (int)SkyManager.dayCount;
			int @int = GameStats.GetInt(EnumGameStats.BloodMoonDay);
			// Covers the night across midnight: with blood moon day 7, day 7 at 22.5 or day 8 at
			// 5.0 counts, but day 8 at 6.5 does not.
			bool isBloodMoonNight = (dayCount == @int && SkyManager.TimeOfDay() >= 22f) || (dayCount > 1 && dayCount == @int + 1 && SkyManager.TimeOfDay() <= 6f);
			if (isBloodMoonNight)
			{
				MethodInfo method = AccessTools.Method(typeof(VPEngine), "stopEngine");
				method.Invoke(__instance, new object[]
				{
					false
				});
				// Returning false makes Harmony skip the original Update.
				return false;
			}
			return true;
		}
	}

}
