/// <summary>
/// A race's results: the player's place, the time taken and the coins won.
/// </summary>
public class OverArgs
{
    public int rank;
    public float time;
    public int coins;

    public OverArgs(int rank, float time, int coins)
    {
        this.rank = rank;
        this.time = time;
        this.coins = coins;
    }
}
