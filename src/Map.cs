/// <summary>
/// A track and the way it is raced. Weather 0, 1 and 2 are day, dusk and night.
/// </summary>
public class Map
{
    public enum GameMode
    {
        CAREER, ENDLESS, TIME, FREE
    }

    public enum GameWay
    {
        No, One, Two
    }

    public int Id;
    public int sceneId;
    public int weather;
    public bool Locked;
    public GameMode gameMode;
    public GameWay gameWay;
}
