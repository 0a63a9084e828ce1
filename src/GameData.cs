/// <summary>
/// The player level at which each direction and time of day can be had, ascending.
/// </summary>
public static class GameData
{
    public const int endlessOneWayLockedLevel = 2, endlessTwoWayLockedLevel = 4;
    public const int timeOneWayLockedLevel = 6, timeTwoWayLockedLevel = 8;
    public const int freeOneWayLockedLevel = 10, freeTwoWayLockedLevel = 12;
    public const int scene0dayLockedLevel = 1, scene0duskLockedLevel = 2, scene0nightLockedLevel = 3;
    public const int scene1dayLockedLevel = 4, scene1duskLockedLevel = 5, scene1nightLockedLevel = 6;
    public const int scene2dayLockedLevel = 7, scene2duskLockedLevel = 8, scene2nightLockedLevel = 9;
    public const int scene3dayLockedLevel = 10, scene3duskLockedLevel = 11, scene3nightLockedLevel = 12;
}
