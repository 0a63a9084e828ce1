/// <summary>
/// View of the car panel, adding nothing to ViewMono's event sending.
/// </summary>
public class CarsView : ViewMono
{
}
