/*
 * Checks that Update sets runInBackground opposite to the pause setting, that focus loss is
 * recorded but pauses only when allowed, and that audio goes off only when muting while going on
 * always works.
 */
using KeepRunning;
using UnityEngine;
using Xunit;

// The settings and runInBackground are static, so these run one at a time in one class.
public class PluginTests
{
    private static readonly Plugin plugin = new Plugin();

    static PluginTests()
    {
        // Sends Awake once, before any test touches the settings.
        plugin.SendMessage("Awake");
    }

    [Fact]
    public void UpdateForcesRunInBackgroundUntilPauseIsAllowed()
    {
        Plugin.PauseWhenUnfocused.Value = false;
        plugin.SendMessage("Update");
        Assert.True(Application.runInBackground);
        Plugin.PauseWhenUnfocused.Value = true;
        plugin.SendMessage("Update");
        Assert.False(Application.runInBackground);
    }

    [Fact]
    public void FocusLossIsRecordedAndPausesOnlyWhenAllowed()
    {
        var game = new GameManager();
        Plugin.PauseWhenUnfocused.Value = false;
        game.OnApplicationFocus(false);
        Assert.False(game.HasFocus);
        // The game starts unpaused, so false here means the pause was skipped.
        Assert.False(game.Paused);
        Plugin.PauseWhenUnfocused.Value = true;
        game.OnApplicationFocus(false);
        Assert.True(game.Paused);
    }

    [Fact]
    public void AudioOffIsSkippedUnlessMutingAndAudioOnAlwaysRuns()
    {
        var audio = new AkSoundEngineController();
        Plugin.MuteWhenUnfocused.Value = false;
        audio.ActivateAudio(false);
        Assert.True(audio.AudioOn);
        Plugin.MuteWhenUnfocused.Value = true;
        audio.ActivateAudio(false);
        Assert.False(audio.AudioOn);
        // Turning audio back on must work even with muting now off, or audio muted earlier would
        // stay off.
        Plugin.MuteWhenUnfocused.Value = false;
        audio.ActivateAudio(true);
        Assert.True(audio.AudioOn);
    }
}
