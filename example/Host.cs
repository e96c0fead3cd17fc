/*
 * Sends Awake once, then loses focus with both settings off, restores focus and audio, and loses
 * it again with both on, printing the background, pause, focus and audio state each time.
 */
#:project ../src/KeepRunning.csproj
#:property AssetTargetFallback=net35
#:property PublishAot=false
// Plays the host's part: BepInEx loads the plugin, Unity runs frames, settings change at run time.
using System;
using KeepRunning;
using UnityEngine;

var plugin = new Plugin();
plugin.SendMessage("Awake");
var game = new GameManager();
var audio = new AkSoundEngineController();
LoseFocus(false);
game.OnApplicationFocus(true);
audio.ActivateAudio(true);
LoseFocus(true);

void LoseFocus(bool settings)
{
    Plugin.PauseWhenUnfocused.Value = Plugin.MuteWhenUnfocused.Value = settings;
    // Update follows the settings change, as the next frame would, so runInBackground reflects the
    // new values.
    plugin.SendMessage("Update");
    game.OnApplicationFocus(false);
    audio.ActivateAudio(false);
    Console.WriteLine("settings " + settings + ": runInBackground " + Application.runInBackground
                      + ", paused " + game.Paused + ", focus flag " + game.HasFocus + ", audio on " + audio.AudioOn);
}
