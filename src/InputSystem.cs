/*
 * Keeps one of three control objects active: SwitchController shows the chosen one and hides the
 * other two, so a value outside 0 to 2 hides all three.
 */
using UnityEngine;

/// <summary>
/// The race's controls: 0 tilt, 1 buttons, 2 wheel.
/// </summary>
public class InputSystem : MonoBehaviour
{
    public static InputSystem inputSystem;
    public GameObject tiltControl, buttonControl, wheelControl;

    void Awake()
    {
        inputSystem = this;
    }

    public void SwitchController(int ty)
    {
        tiltControl.SetActive(ty == 0);
        buttonControl.SetActive(ty == 1);
        wheelControl.SetActive(ty == 2);
    }
}
