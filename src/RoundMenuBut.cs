/*
 * Runs the in-scene pause menu that opens when this object is tapped. The Sound and EffectSound
 * preferences use 1 for on and 2 for off; an unset Sound key reads 0, and Start turns it into 1.
 * Items are shown or hidden by moving them along z: values from -7 to -6.5 bring them in front,
 * and 1 or 2 push them behind. IsMenu gates input: the first tap on this object opens the menu and
 * sets it to 1, and later taps on the named colliders toggle music or effects, close the menu, or
 * quit.
 */
using UnityEngine;

[System.Serializable]
public class RoundMenuBut : MonoBehaviour {
    public GameObject BeckFon;
    public GameObject SoundButton3;
    public GameObject SoundSong;
    public GameObject SoundSong1;
    /// <summary>
    /// 0 while the menu is closed, 1 while it is open.
    /// </summary>
    public int IsMenu;
    public int IsPause;
    public GameObject MenuAct;
    public int PodmenuFlag;
    public int SoundFlag;
    public int EffectSoundFlag;
    public GameObject ButSound;
    public GameObject ButSound1;
    public GameObject ButEffectSound;
    public GameObject ButEffectSound1;
    public GameObject SoundCol;
    public GameObject EffectSoundCol;
    public GameObject ButResume;
    public GameObject ActButResume;
    public GameObject ButExit;
    public GameObject ActButExit;
    public GameObject ResumeCol;
    public GameObject ExitCol;
    public virtual void Start() {
        // Both keys are set together only when Sound is unset, so EffectSound is not initialised
        // on its own.
        if (PlayerPrefs.GetInt("Sound") == 0) {
            PlayerPrefs.SetInt("Sound", 1);
            PlayerPrefs.SetInt("EffectSound", 1);
        }
        if (PlayerPrefs.GetInt("Sound") == 1) {
            // The fixed name lets SetSound find and destroy this music object later.
            SoundSong1 = (GameObject)Instantiate(SoundSong, transform.position, transform.rotation);
            SoundSong1.name = "SoundSong1";
        }
    }
    public virtual void Update() {
        // Logs the stored Sound value on every frame.
        Debug.Log("Музыка в меню выставленна в" + PlayerPrefs.GetInt("Sound"));
        if (Input.touchCount > 0) {
            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
                if (hit.collider != null) {
                    // Matches this object's own name and needs the menu closed, so the menu cannot
                    // be opened twice.
                    if (hit.collider.name == name && IsMenu == 0) {
                        // A click sound spawns only while EffectSound is 1; the same check repeats
                        // for every button.
                        if (PlayerPrefs.GetInt("EffectSound") == 1) Instantiate(SoundButton3, transform.position, transform.rotation);
                        Vector3 position = MenuAct.transform.position;
                        position.z = -7;
                        MenuAct.transform.position = position;
                        MenuActivate();
                        IsMenu = 1;
                    }
                    if (hit.collider.name == "SoundCol" && IsMenu == 1) {
                        if (PlayerPrefs.GetInt("EffectSound") == 1) Instantiate(SoundButton3, transform.position, transform.rotation);
                        SetSound();
                    }
                    if (hit.collider.name == "EffectSoundCol" && IsMenu == 1) {
                        if (PlayerPrefs.GetInt("EffectSound") == 1) Instantiate(SoundButton3, transform.position, transform.rotation);
                        SetEffectSound();
                    }
                    if (hit.collider.name == "ResumeCol" && IsMenu == 1) {
                        if (PlayerPrefs.GetInt("EffectSound") == 1) Instantiate(SoundButton3, transform.position, transform.rotation);
                        // Translate moves relative to the current position; the touch-end branch
                        // below puts z back to 2.
                        ActButResume.transform.Translate(0, 0, -7);
                        MenuDeactivate();
                    }
                    if (hit.collider.name == "ExitCol" && IsMenu == 1) {
                        if (PlayerPrefs.GetInt("EffectSound") == 1) Instantiate(SoundButton3, transform.position, transform.rotation);
                        Vector3 position = ActButExit.transform.position;
                        position.z = -7;
                        ActButExit.transform.position = position;
                        // Application.Quit does nothing inside the editor, so the menu state is
                        // reset before it.
                        IsMenu = 0;
                        Exit();
                    }
                }
            }
            // When any touch ends, the pressed look of the open button and the resume button
            // returns to z 2; ActButExit is not moved here.
            if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                Vector3 position = MenuAct.transform.position;
                position.z = 2;
                MenuAct.transform.position = position;
                position = ActButResume.transform.position;
                position.z = 2;
                ActButResume.transform.position = position;
            }
        }
    }
    public virtual void KillAll() {
    }
    public virtual void PauseSetDeact() {
    }
    /// <summary>
    /// Brings forward the background and all four colliders, and of each pair of sound icons only
    /// the one that matches the stored 1 or 2 state.
    /// </summary>
    public virtual void MenuActivate() {
        Vector3 position = BeckFon.transform.position;
        position.z = -2;
        BeckFon.transform.position = position;
        foreach (GameObject collider in new GameObject[] { SoundCol, EffectSoundCol, ResumeCol, ExitCol }) {
            position = collider.transform.position;
            position.z = -7;
            collider.transform.position = position;
        }
        // A value other than 1 or 2 shows neither music icon.
        if (PlayerPrefs.GetInt("Sound") == 1) {
            position = ButSound.transform.position;
            position.z = -6.5f;
            ButSound.transform.position = position;
        } else if (PlayerPrefs.GetInt("Sound") == 2) {
            position = ButSound1.transform.position;
            position.z = -6.5f;
            ButSound1.transform.position = position;
        }
        if (PlayerPrefs.GetInt("EffectSound") == 1) {
            position = ButEffectSound.transform.position;
            position.z = -6.5f;
            ButEffectSound.transform.position = position;
        } else if (PlayerPrefs.GetInt("EffectSound") == 2) {
            position = ButEffectSound1.transform.position;
            position.z = -6.5f;
            ButEffectSound1.transform.position = position;
        }
        position = ButResume.transform.position;
        position.z = -6.5f;
        ButResume.transform.position = position;
        position = ButExit.transform.position;
        position.z = -6.5f;
        ButExit.transform.position = position;
    }
    /// <summary>
    /// Hides every item, including both icons of each pair, so the next MenuActivate picks the
    /// icons again from the stored state.
    /// </summary>
    public virtual void MenuDeactivate() {
        Vector3 position = BeckFon.transform.position;
        position.z = 1;
        BeckFon.transform.position = position;
        GameObject[] hiddenItems = { SoundCol, EffectSoundCol, ResumeCol, ExitCol, ButSound, ButEffectSound, ButSound1, ButEffectSound1, ButResume, ButExit };
        foreach (GameObject item in hiddenItems) {
            position = item.transform.position;
            position.z = 2;
            item.transform.position = position;
        }
        IsMenu = 0;
    }
    /// <summary>
    /// Reloads the scene that is open now; Mein loads scene "00".
    /// </summary>
    public virtual void Restart() => Application.LoadLevel(Application.loadedLevel);
    public virtual void Exit() => Application.Quit();
    public virtual void Mein() => Application.LoadLevel("00");
    /// <summary>
    /// Flips Sound between 1 and 2. From 1, the off icon comes forward, the key becomes 2, and the
    /// object named "SoundSong1" is destroyed. From 2, the reverse happens and the music object is
    /// created again.
    /// </summary>
    public virtual void SetSound() {
        if (PlayerPrefs.GetInt("Sound") == 1) {
            Vector3 position = ButSound1.transform.position;
            position.z = -7;
            ButSound1.transform.position = position;
            position = ButSound.transform.position;
            position.z = 2;
            ButSound.transform.position = position;
            PlayerPrefs.SetInt("Sound", 2);
            GameObject song = GameObject.Find("SoundSong1");
            Destroy(song);
        } else if (PlayerPrefs.GetInt("Sound") == 2) {
            Vector3 position = ButSound1.transform.position;
            position.z = 2;
            ButSound1.transform.position = position;
            position = ButSound.transform.position;
            position.z = -7;
            ButSound.transform.position = position;
            PlayerPrefs.SetInt("Sound", 1);
            // It is created again under the same name, so the next toggle can find it.
            GameObject song = (GameObject)Instantiate(SoundSong, transform.position, transform.rotation);
            song.name = "SoundSong1";
        }
    }
    /// <summary>
    /// Does the same flip for EffectSound. No audio object is involved; the value only decides
    /// whether click sounds spawn.
    /// </summary>
    public virtual void SetEffectSound() {
        if (PlayerPrefs.GetInt("EffectSound") == 1) {
            Vector3 position = ButEffectSound1.transform.position;
            position.z = -7;
            ButEffectSound1.transform.position = position;
            position = ButEffectSound.transform.position;
            position.z = 2;
            ButEffectSound.transform.position = position;
            PlayerPrefs.SetInt("EffectSound", 2);
        } else if (PlayerPrefs.GetInt("EffectSound") == 2) {
            Vector3 position = ButEffectSound1.transform.position;
            position.z = 2;
            ButEffectSound1.transform.position = position;
            position = ButEffectSound.transform.position;
            position.z = -7;
            ButEffectSound.transform.position = position;
            PlayerPrefs.SetInt("EffectSound", 1);
        }
    }
}
