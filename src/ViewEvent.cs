/// <summary>
/// What a view's button sends to its presenter.
/// </summary>
public enum ViewEvent
{
    LoadScene, Back, SelectedMap, SelectedMode, SelectedWay, SelectedScene, SelectedWeather, UnLocked, Next,
    Rank, Level, FreeCoins, Exit, MoreGame, Rate, Share, Set, Game1, Game2, Game3, Restart, Achievement,
    Resume, Sound, Mirrors, CameraChange, ControlChange
}
