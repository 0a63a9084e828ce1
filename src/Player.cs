/// <summary>
/// A new player: 10000 coins, level 1, every direction and time of day locked but scene 0 by day.
/// </summary>
public class Player
{
    public int Coins = 10000;
    public int Tickets;
    public int CurLevel = 1;
    public int CurrentExp;
    public int needExp = 100;
    public float EndLessOneScore, EndLessTwoScore, TimeOneScore, TimeTwoScore;
    public bool EndlessOneWayLocked = true, EndlessTwoWayLocked = true;
    public bool TimeOneWayLocked = true, TimeTwoWayLocked = true;
    public bool FreeOneWayLocked = true, FreeTwoWayLocked = true;
    public bool Scene0DayLocked, Scene0DuskLocked = true, Scene0NightLocked = true;
    public bool Scene1DayLocked = true, Scene1DuskLocked = true, Scene1NightLocked = true;
    public bool Scene2DayLocked = true, Scene2DuskLocked = true, Scene2NightLocked = true;
    public bool Scene3DayLocked = true, Scene3DuskLocked = true, Scene3NightLocked = true;
}
