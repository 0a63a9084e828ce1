/// <summary>
/// Sound names; each value indexes SoundManager.clips, so click plays clip 0.
/// </summary>
public enum MusicName
{
    click
}
