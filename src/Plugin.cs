/*
 * A BepInEx plugin that binds two settings, applies the Harmony prefixes from Patches, and sets
 * Unity's runInBackground every frame so the game keeps updating while unfocused unless pausing is
 * enabled.
 */
using System;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace KeepRunning
{
    [BepInPlugin(Guid, Name, ModVersion)]
    [BepInProcess("EtG.exe")]
    public class Plugin : BaseUnityPlugin
    {
        public const string Guid = "keeprunning.etg";
        public const string Name = "Keep Running";
        public const string ModVersion = "0.1.0";

        public static ConfigEntry<bool> PauseWhenUnfocused;
        public static ConfigEntry<bool> MuteWhenUnfocused;

        /// <summary>
        /// Unity's runInBackground value at startup, restored whenever pausing is enabled.
        /// </summary>
        private bool originalRunInBackground;

        private void Awake()
        {
            PauseWhenUnfocused = Config.Bind("General", "PauseWhenUnfocused", false,
                "Pause the game when you tab out (the game's normal behaviour).");
            MuteWhenUnfocused = Config.Bind("General", "MuteWhenUnfocused", true,
                "Silence the game's audio when you tab out (the game's normal behaviour).");

            // Captured before Update changes it, so turning pausing back on restores the game's
            // own setting.
            originalRunInBackground = Application.runInBackground;

            new Harmony(Guid).CreateClassProcessor(typeof(Patches)).Patch();
            Logger.LogInfo("Keep Running " + ModVersion + " loaded. Pause when unfocused: "
                           + PauseWhenUnfocused.Value + ", mute when unfocused: " + MuteWhenUnfocused.Value);
        }

        private void Update()
        {
            // With pausing off this forces true, and with pausing on it restores the startup
            // value; the check below writes only when the value differs.
            bool wantRunningBackground = PauseWhenUnfocused.Value ? originalRunInBackground : true;
            if (Application.runInBackground != wantRunningBackground)
            {
                Application.runInBackground = wantRunningBackground;
            }
        }
    }
}
