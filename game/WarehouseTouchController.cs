/*
 * Drives the hangar's aircraft choice from touch input. Arrow taps and horizontal swipes move a
 * shared index through aircraftLineup, kept between 0 and the last entry. After each change all
 * ticks are hidden and the five per-aircraft check methods run; only the one matching the index
 * turns ticks and the padlock on from PlayerPrefs flags. The new index and that aircraft's tag are
 * then broadcast as MoveCamera and ShowTitle. Swipes and the right arrow set Touchable to 0, and a
 * coroutine restores it 0.2 seconds later, so a drag moves at most one step per 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class WarehouseTouchController : MonoBehaviour
{
	//Swipe related variables
	public float minSwipeDist  = 14.0f;		//minimum distance in centimetres before a swipe is detected
    public float maxSwipeTime = 0.5f;      // Maximum time for a swipe before invalidating
    public float lastSwipeTime =0.0f;
	//Aircraft prefabs array

    public GameObject[] aircraftLineup;
    [NonSerialized]
    public static int aircraftIndex = 0;
    //Hud elements
    public GUITexture padlock;
    public GUITexture leftArrow;
    public GUITexture rightArrow;

	//Variables for spawning the aircraft at intro and moving them around by swiping
	private float startTime;
	private Vector2 startPos;
    private bool couldBeSwipe;
    /// <summary>
    /// 1 while swipes are accepted, 0 during the pause after a move; the arrow taps do not read it.
    /// </summary>
    private int Touchable = 0;
	private Vector2 normalisedPos;
    private Vector2 touchDelta;
    /// <summary>
    /// Six tick icons reused for every aircraft: tick N marks mission N of whichever aircraft is
    /// selected.
    /// </summary>
    public GUITexture missionTick1;
    public GUITexture missionTick2;
    public GUITexture missionTick3;
    public GUITexture missionTick4;
    public GUITexture missionTick5;
    public GUITexture missionTick6;


    public virtual void Start()
    {
        // Ticks are cleared first because the checks only ever switch ticks on; aircraftIndex is
        // static, so it is reset before the checks, which then show aircraft 0's ticks.
        aircraftIndex = 0;
        DeactivateTicks();
        checkTicksAircraft0();
        checkTicksAircraft1();
        checkTicksAircraft2();
        checkTicksAircraft3();
        checkTicksAircraft4();
        Touchable = 1;
        // Starts hidden to match aircraft 0, whose check never shows the padlock.
        padlock.active = false;
        // BroadcastMessage calls the named method on every component of this GameObject and its
        // children that defines it; aircraftLineup needs at least one entry or the tag lookup
        // throws.
        gameObject.BroadcastMessage("MoveCamera", 0);
        gameObject.BroadcastMessage("ShowTitle", aircraftLineup[0].tag);
    }

    /// <summary>
    /// Started each time Touchable drops to 0; after 0.2 seconds of scaled game time it lets swipes
    /// through again.
    /// </summary>
    public virtual IEnumerator ResetTouchable()
    {
        //wait briefly before accepting swipes again
        yield return new WaitForSeconds(0.2f);
        Touchable = 1;
    }

    public virtual void Update()
    {
        //Button Arrow Input
        Touch input = new Touch();
        if (Input.touchCount > 0)
        {
            // Only the first touch is read; other fingers are ignored.
            input = Input.touches[0];
            // The left arrow steps to the next aircraft (index up), only on the frame the touch
            // begins, and stops at the last entry.
            if (leftArrow.HitTest(input.position) && input.phase == TouchPhase.Began && aircraftIndex < aircraftLineup.Length - 1)
            {
                aircraftIndex++;

                DeactivateTicks();
                checkTicksAircraft0();
                checkTicksAircraft1();
                checkTicksAircraft2();
                checkTicksAircraft3();
                checkTicksAircraft4();
                gameObject.BroadcastMessage("MoveCamera", aircraftIndex);
                gameObject.BroadcastMessage("ShowTitle", aircraftLineup[aircraftIndex].tag);
            }

            // The right arrow steps back (index down) and stops at 0; unlike the left arrow it
            // also starts the swipe pause, even when the index was already 0.
            if (rightArrow.HitTest(input.position) && input.phase == TouchPhase.Began)
            {
                if (aircraftIndex > 0)
                {
                    aircraftIndex--;

                    DeactivateTicks();
                    checkTicksAircraft0();
                    checkTicksAircraft1();
                    checkTicksAircraft2();
                    checkTicksAircraft3();
                    checkTicksAircraft4();

                    gameObject.BroadcastMessage("MoveCamera", aircraftIndex);
                    gameObject.BroadcastMessage("ShowTitle", aircraftLineup[aircraftIndex].tag);
                }
                Touchable = 0;
                StartCoroutine(ResetTouchable());
                Debug.Log("swipe right detect");
            }
        }



        //Touch Screen swipe
        if (Input.touchCount > 0 && Touchable == 1)
        {
            // Uses the first touch's movement in this frame only, so a swipe is judged by speed,
            // not by the drag's total distance.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                touchDelta = Input.GetTouch(0).deltaPosition;
                // Converts the pixel delta to a percentage of screen size so the threshold is the
                // same at any resolution. Example: on 1080x1920 a delta of (-20, 6) gives x about
                // -1.85 and y about 0.31, which is below -1 and mostly horizontal, so it is a
                // swipe left.
                normalisedPos.x = (touchDelta.x / Screen.width) * 100;
                normalisedPos.y = (touchDelta.y / Screen.height) * 100;

                //Swiping Left - Positive is to the right

                if (normalisedPos.x < -1 && Mathf.Abs(normalisedPos.x) > Mathf.Abs(normalisedPos.y))
                {
                    // A leftward swipe moves to the next aircraft, capped at the last entry; the
                    // pause below starts whether or not the index moved.
                    if (aircraftIndex < aircraftLineup.Length - 1)
                    {
                        aircraftIndex++;

                        DeactivateTicks();
                        checkTicksAircraft0();
                        checkTicksAircraft1();
                        checkTicksAircraft2();
                        checkTicksAircraft3();
                        checkTicksAircraft4();

                        gameObject.BroadcastMessage("MoveCamera", aircraftIndex);
                        gameObject.BroadcastMessage("ShowTitle", aircraftLineup[aircraftIndex].tag);
                    }
                    // Without this pause each later frame of the same drag would pass the test
                    // again and step through several aircraft.
                    Touchable = 0;
                    StartCoroutine(ResetTouchable());
                    Debug.Log("swipe left detect");
                }

                //Swiping Right

                if (normalisedPos.x > 1 && Mathf.Abs(normalisedPos.x) > Mathf.Abs(normalisedPos.y))
                {
                    // A rightward swipe (x above 1 percent) steps back, stopping at 0; both
                    // directions cannot fire in one frame because the two x tests exclude each
                    // other.
                    if (aircraftIndex > 0)
                    {
                        aircraftIndex--;

                        DeactivateTicks();
                        checkTicksAircraft0();
                        checkTicksAircraft1();
                        checkTicksAircraft2();
                        checkTicksAircraft3();
                        checkTicksAircraft4();

                        gameObject.BroadcastMessage("MoveCamera", aircraftIndex);
                        gameObject.BroadcastMessage("ShowTitle", aircraftLineup[aircraftIndex].tag);
                    }
                    Touchable = 0;
                    StartCoroutine(ResetTouchable());
                    Debug.Log("swipe right detect");
                }
            }
        }
    }

    //MISSION COMPLETE TICKS LOGIC

    public virtual void checkTicksAircraft0()
    {

        // Each check acts only when aircraftIndex equals its own number, so calling all five
        // leaves just the selected aircraft's ticks showing; indices above 4 get no tick or
        // padlock change.
        if (aircraftIndex == 0)
        {
            // Hides the padlock only while IAPUnlocked is 0; otherwise it is left as it was.
            if (PlayerPrefs.GetInt("IAPUnlocked") == 0)
            {
                padlock.active = false;
            }

            //MissionComplete01

            if (PlayerPrefs.GetInt("MissionComplete01") == 1)
            {
                // Keys are the ones the missions save: aircraft 0 and 1 read MissionComplete01 to
                // 06, 2 and 3 read 21 to 26, and 4 reads 41 to 46; a tick shows only for a stored
                // 1, and a missing key reads as 0.
                missionTick1.active = true;

            }

            //MissionComplete02

            if (PlayerPrefs.GetInt("MissionComplete02") == 1)
            {
                missionTick2.active = true;

            }

            //MissionComplete03

            if (PlayerPrefs.GetInt("MissionComplete03") == 1)
            {
                missionTick3.active = true;

            }

            //MissionComplete04

            if (PlayerPrefs.GetInt("MissionComplete04") == 1)
            {
                missionTick4.active = true;

            }

            //MissionComplete05

            if (PlayerPrefs.GetInt("MissionComplete05") == 1)
            {
                missionTick5.active = true;

            }

            //MissionComplete06

            if (PlayerPrefs.GetInt("MissionComplete06") == 1)
            {
                missionTick6.active = true;

            }
        }
    }

    public virtual void checkTicksAircraft1()
    {

        if (aircraftIndex == 1)
        {
            // Aircraft 1 to 4 show the padlock while IAPUnlocked is 0; only the aircraft 0 check
            // and Start hide it again.
            if (PlayerPrefs.GetInt("IAPUnlocked") == 0)
            {
                padlock.active = true;
            }

            //MissionComplete01

            if (PlayerPrefs.GetInt("MissionComplete01") == 1)
            {
                missionTick1.active = true;

            }

            //MissionComplete02

            if (PlayerPrefs.GetInt("MissionComplete02") == 1)
            {
                missionTick2.active = true;

            }

            //MissionComplete03

            if (PlayerPrefs.GetInt("MissionComplete03") == 1)
            {
                missionTick3.active = true;

            }

            //MissionComplete04

            if (PlayerPrefs.GetInt("MissionComplete04") == 1)
            {
                missionTick4.active = true;

            }

            //MissionComplete05

            if (PlayerPrefs.GetInt("MissionComplete05") == 1)
            {
                missionTick5.active = true;

            }

            //MissionComplete06

            if (PlayerPrefs.GetInt("MissionComplete06") == 1)
            {
                missionTick6.active = true;

            }
        }
    }
    public virtual void checkTicksAircraft2()
    {

        if (aircraftIndex == 2)
        {
            if (PlayerPrefs.GetInt("IAPUnlocked") == 0)
            {
                padlock.active = true;
            }
            //MissionComplete21

            if (PlayerPrefs.GetInt("MissionComplete21") == 1)
            {
                missionTick1.active = true;

            }

            //MissionComplete22

            if (PlayerPrefs.GetInt("MissionComplete22") == 1)
            {
                missionTick2.active = true;

            }

            //MissionComplete23

            if (PlayerPrefs.GetInt("MissionComplete23") == 1)
            {
                missionTick3.active = true;

            }

            //MissionComplete24

            if (PlayerPrefs.GetInt("MissionComplete24") == 1)
            {
                missionTick4.active = true;

            }

            //MissionComplete25

            if (PlayerPrefs.GetInt("MissionComplete25") == 1)
            {
                missionTick5.active = true;

            }

            //MissionComplete26

            if (PlayerPrefs.GetInt("MissionComplete26") == 1)
            {
                missionTick6.active = true;

            }
        }
    }

    public virtual void checkTicksAircraft3()
    {

        if (aircraftIndex == 3)
        {
            if (PlayerPrefs.GetInt("IAPUnlocked") == 0)
            {
                padlock.active = true;
            }
            //MissionComplete21

            if (PlayerPrefs.GetInt("MissionComplete21") == 1)
            {
                missionTick1.active = true;

            }

            //MissionComplete22

            if (PlayerPrefs.GetInt("MissionComplete22") == 1)
            {
                missionTick2.active = true;

            }

            //MissionComplete23

            if (PlayerPrefs.GetInt("MissionComplete23") == 1)
            {
                missionTick3.active = true;

            }

            //MissionComplete24

            if (PlayerPrefs.GetInt("MissionComplete24") == 1)
            {
                missionTick4.active = true;

            }

            //MissionComplete25

            if (PlayerPrefs.GetInt("MissionComplete25") == 1)
            {
                missionTick5.active = true;

            }

            //MissionComplete26

            if (PlayerPrefs.GetInt("MissionComplete26") == 1)
            {
                missionTick6.active = true;

            }

        }
    }
    public virtual void checkTicksAircraft4()
    {

        // Last aircraft with a check, reading MissionComplete41 to MissionComplete46.
        if (aircraftIndex == 4)
        {
            if (PlayerPrefs.GetInt("IAPUnlocked") == 0)
            {
                padlock.active = true;
            }
            //MissionComplete41

            if (PlayerPrefs.GetInt("MissionComplete41") == 1)
            {
                missionTick1.active = true;

            }

            //MissionComplete42

            if (PlayerPrefs.GetInt("MissionComplete42") == 1)
            {
                missionTick2.active = true;

            }

            //MissionComplete43

            if (PlayerPrefs.GetInt("MissionComplete43") == 1)
            {
                missionTick3.active = true;

            }

            //MissionComplete44

            if (PlayerPrefs.GetInt("MissionComplete44") == 1)
            {
                missionTick4.active = true;

            }

            //MissionComplete45

            if (PlayerPrefs.GetInt("MissionComplete45") == 1)
            {
                missionTick5.active = true;

            }

            //MissionComplete46

            if (PlayerPrefs.GetInt("MissionComplete46") == 1)
            {
                missionTick6.active = true;

            }

        }
    }

    /// <summary>
    /// Must run before the checks, or ticks of the previously selected aircraft would stay visible.
    /// </summary>
    public virtual void DeactivateTicks()
    {
        missionTick1.active = false;
        missionTick2.active = false;
        missionTick3.active = false;
        missionTick4.active = false;
        missionTick5.active = false;
        missionTick6.active = false;
    }
}
