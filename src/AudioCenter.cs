/// <summary>
/// The audio entry GameContext.ResetGameState re-initialises with the other subsystems: the shared
/// sound player is made ready and no sound of the previous session keeps playing.
/// </summary>
public class AudioCenter
{
    public static readonly AudioCenter Instance = new AudioCenter();

    public void Init()
    {
        AudioPlayer.Instance.StopPlay();
        AudioPlayer.Instance.StopAllDurationAudios();
    }
}
