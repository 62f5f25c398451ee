/*
 * Turns the saved aircraft choice into one of five networked aircraft names when the object loads.
 */
using UnityEngine;

public class AircraftSelectorNetworked : MonoBehaviour
{
    public GameObject[] aircrafts;
    public Vector3 instantiateAircraftAt;
    string[] networkAircrafts = { "SU27NETWORK", "JETPLANENETWORK", "C130NETWORK", "PROPPLANENETWORK", "EXTRA300LNETWORK" };
    public int aircraftChosenIndex;
    public string selectedAircraftString;

    void Awake()
    {
        aircraftChosenIndex = PlayerPrefs.GetInt("ChosenAircraftIndex");
        Debug.LogError(aircraftChosenIndex);
        // The stored index must be 0 to 4; a missing key reads as 0, which picks the first name.
        selectedAircraftString = networkAircrafts[aircraftChosenIndex];
    }
}
