/// <summary>
/// Presenter of the car panel, using only the base presenter's behaviour.
/// </summary>
public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter, CarsView>
{
}
