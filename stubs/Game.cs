// Stand-in for the game's own classes that the patches hook; each shows its effect.
public class GameManager
{
    private bool m_applicationHasFocus = true;
    public bool Paused;
    public bool HasFocus => m_applicationHasFocus;

    // The game's focus handler: records the flag and pauses the game when focus is lost.
    public void OnApplicationFocus(bool focus)
    {
        m_applicationHasFocus = focus;
        if (!focus) Paused = true;
    }
}

public class AkSoundEngineController
{
    public bool AudioOn = true;
    public void ActivateAudio(bool active) => AudioOn = active;
}
