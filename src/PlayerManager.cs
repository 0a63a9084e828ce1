public class PlayerManager
{
    public static PlayerManager Instance;
    public Player player = new Player();

    public int MapLevel
    {
        get { return player.CurLevel; }
    }

    /// <summary>
    /// Takes n coins and answers true when the player has them; otherwise takes nothing.
    /// </summary>
    public bool GetCoins(int n)
    {
        if (player.Coins < n)
        {
            return false;
        }
        player.Coins -= n;
        return true;
    }
}
