/*
 * Returns to the Warehouse scene when a touch that began on the back button ends on it.
 */
using UnityEngine;

public class MutiplayerGUI : MonoBehaviour
{
    public GUIText backButton;

    void Start()
    {

    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            // Only the first touch is checked; other fingers are ignored.
            Touch t = Input.touches[0];
            if (backButton.HitTest(t.position))
            {
                if (t.phase == TouchPhase.Began)
                {
                }
                // Loading happens on release over the button, not on the first contact.
                if (t.phase == TouchPhase.Ended)
                {
              	Application.LoadLevel("Warehouse");
                }
            }
        }
    }
}
