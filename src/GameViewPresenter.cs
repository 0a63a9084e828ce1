/// <summary>
/// Presenter of the race panel, using only the base presenter's behaviour.
/// </summary>
public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView>
{
}
