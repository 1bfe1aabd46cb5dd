/*
 * Builds the round-select screen and handles taps on it. Update advances one round per frame, from
 * 1 up to the stored TotalRound, reading that round's star count from the PlayerPrefs key "B" plus
 * the round number and adding it to a running total. For each round it brings the round button and
 * the matching star marker forward along z. A touch is raycast in 2D, and the name of the hit
 * object picks the action: rate link, ignored menu buttons, or loading the round scene with the
 * same name.
 */
using UnityEngine;

[System.Serializable]
public class RoundMecanic : MonoBehaviour {
    public int AllTotalStar;
    public GameObject SoundButton;
    public int TotalRound;
    public int SmallRoundCount;
    public int ActualStars;
    public GameObject DvigatelObject;
    public GameObject But_Rate;
    public GameObject ButLeft;
    public GameObject ButMenuCentre;
    public GameObject ButRight;
    public int Dostup = 1;
    public virtual void Start() {
        // A missing key reads as 0, so the first launch unlocks round 1.
        if (PlayerPrefs.GetInt("TotalRound") == 0) PlayerPrefs.SetInt("TotalRound", 1);
        if (PlayerPrefs.GetInt("TotalRound") != 0) TotalRound = PlayerPrefs.GetInt("TotalRound");
        if (PlayerPrefs.GetInt("AllTotalStar") == 0) PlayerPrefs.SetInt("AllTotalStar", 0);
        // Starts from zero because Update adds every unlocked round's stars back in and saves the
        // total.
        AllTotalStar = 0;
        if (PlayerPrefs.GetInt("B1") == 0) PlayerPrefs.SetInt("B1", 0);
    }
    public virtual void Update() {
        // One round per frame: with TotalRound 3, the loop finishes after three frames with
        // SmallRoundCount at 3.
        if (SmallRoundCount < TotalRound) {
            SmallRoundCount++;
            ActualStars = PlayerPrefs.GetInt("B" + SmallRoundCount);
            AllTotalStar += ActualStars;
            PlayerPrefs.SetInt("AllTotalStar", AllTotalStar);
            DvigatelObject = GameObject.Find("B" + SmallRoundCount);
            Vector3 roundPosition = DvigatelObject.transform.position;
            roundPosition.z = -2;
            DvigatelObject.transform.position = roundPosition;
            // Only the marker whose index equals the star count moves to z -1 and the other three
            // go to z 1; with 2 stars, "nMenuRound02" is the one shown.
            if (ActualStars >= 0 && ActualStars <= 3) {
                string[] starMarkers = { "MenuRoundYes", "MenuRound01", "MenuRound02", "MenuRound03" };
                for (int markerIndex = 0; markerIndex < starMarkers.Length; markerIndex++) {
                    DvigatelObject = GameObject.Find(SmallRoundCount + starMarkers[markerIndex]);
                    Vector3 markerPosition = DvigatelObject.transform.position;
                    markerPosition.z = markerIndex == ActualStars ? -1 : 1;
                    DvigatelObject.transform.position = markerPosition;
                }
            }
        }
        if (Input.touchCount > 0) if (Input.GetTouch(0).phase == TouchPhase.Began) {
            if (PlayerPrefs.GetInt("EffectSound") == 1) Instantiate(SoundButton, transform.position, transform.rotation);
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
            if (hit.collider != null) {
                string buttonName = hit.collider.name;
                if (buttonName == "LeftBut") return;
                if (buttonName == "Rate_But") Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID"); else {
                    if (buttonName == "RoundButtomMenu") return;
                    if (buttonName == "RightBut") return;
                    DvigatelObject = GameObject.Find(buttonName);
                    DvigatelObject.transform.localScale = new Vector3(1.2f, 1.2f, 1);
                    string roundNumber = null;
                    // "B12" gives "12" and "B5" gives "5"; names of any other length leave it
                    // null, so nothing loads.
                    if (buttonName.Length == 3) roundNumber = string.Concat(buttonName[1], buttonName[2]);
                    if (buttonName.Length == 2) roundNumber = buttonName[1].ToString();
                    // Rounds above TotalRound still scale up on tap but do not load.
                    if (roundNumber != null && int.Parse(roundNumber) <= TotalRound) Application.LoadLevel(buttonName);
                }
            }
        }
    }
}
