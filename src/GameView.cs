/// <summary>
/// View of the race panel, adding nothing to ViewMono's event sending.
/// </summary>
public class GameView : ViewMono
{
}
