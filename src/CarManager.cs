/*
 * Holds the chosen car, a GameObject named "Car 1" from the start.
 */
using UnityEngine;

public class CarManager
{
    public static CarManager Instance;
    public GameObject currentCar = new GameObject("Car 1");
}
