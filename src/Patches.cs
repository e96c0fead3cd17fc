/*
 * Harmony prefixes that skip the game's focus and audio handlers according to Plugin's settings; a
 * prefix returning false skips the original method.
 */
using System.Reflection;
using HarmonyLib;

namespace KeepRunning
{
    public static class Patches
    {
        private static readonly FieldInfo hasFocus = AccessTools.Field(typeof(GameManager), "m_applicationHasFocus");

        [HarmonyPatch(typeof(GameManager), "OnApplicationFocus")]
        [HarmonyPrefix]
        private static bool BeforeGameFocus(GameManager __instance, bool __0)
        {
            if (Plugin.PauseWhenUnfocused.Value) return true;
            // Keeps the focus field current even though the original handler is skipped.
            hasFocus.SetValue(__instance, __0);
            return false;
        }

        [HarmonyPatch(typeof(AkSoundEngineController), "ActivateAudio")]
        [HarmonyPrefix]
        private static bool BeforeActivateAudio(bool __0)
        {
            // Skips the call only when its argument is false and muting is off.
            return __0 || Plugin.MuteWhenUnfocused.Value;
        }
    }
}
