/*
 * Runs an in-game settings menu from the first touch. Start spawns the music prefab when the Sound
 * preference is 1. Touching this object opens the menu by moving its collider and icon objects to
 * z -7 and -6.5. While the menu is open, touching SoundCol or EffectSoundCol toggles a preference.
 * ResumeCol closes the menu, RestartCol reloads the level, MeinCol loads scene 00 and ExitCol
 * quits. IsMenu records whether the menu is open, and items are shown or hidden only by their z
 * value, with 2 meaning hidden.
 */
using UnityEngine;

public class MenuBut : MonoBehaviour {

/// <summary>
/// Music prefab; SoundSong1 holds the copy spawned in Start.
/// </summary>
public GameObject SoundSong;
   public GameObject SoundSong1;
   public GameObject SoundBut5;
/// <summary>
/// 1 while the menu is open; only then do the named item colliders respond.
/// </summary>
public int IsMenu = 0;
public int IsPause = 0;
public GameObject MenuAct;
public int PodmenuFlag = 0;
public int SoundFlag = 0;
public int EffectSoundFlag = 0;
public GameObject ButSound;
public GameObject ButSound1;
public GameObject ButEffectSound;
public GameObject ButEffectSound1;
public GameObject SoundCol;
public GameObject EffectSoundCol;
public GameObject ButResume;
public GameObject ActButResume;
public GameObject ButRestart;
public GameObject ActButRestart;
public GameObject ButMein;
public GameObject ButMein1;
public GameObject ButExit;
public GameObject ActButExit;
public GameObject ResumeCol;
public GameObject RestartCol;
public GameObject MeinCol;
public GameObject ExitCol;


void  Start (){
// Sound preference: 1 means music on and 2 means off. GetInt returns 0 for a missing key, and 0
// spawns nothing.
if(PlayerPrefs.GetInt("Sound") == 0)
{
}
if(PlayerPrefs.GetInt("Sound") == 1)
{
        SoundSong1 = (GameObject)Instantiate (SoundSong,
                                                             transform.position,
                                                             transform.rotation);

// SetSound finds and destroys this copy by that name.
SoundSong1.name = "SoundSong1";
}
}
 
 
 
 
void  Update (){
// Logs the Sound preference every frame.
Debug.Log("Музыка в раунде выставленна в"+PlayerPrefs.GetInt("Sound"));
    if (Input.touchCount > 0)
    {
      // Only the first touch is read, unlike the runner scripts, which read every touch.
      if (Input.GetTouch(0).phase == TouchPhase.Began)
      {
          Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);
          RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
          if(hit.collider != null)
          {
     // Opens the menu only while it is closed, so touching this object again does nothing until an
     // item closes it.
     if(hit.collider.name == this.name && IsMenu == 0)//Если кнопка из всего меню
     {
   if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }

    // Shows MenuAct at z -7 while the finger is down; the touch-end block puts it back at 2.
    Vector3 position = MenuAct.transform.position;
    position.z = -7;
    MenuAct.transform.position = position;


MenuActivate();
IsMenu = 1;
    }
    // Toggles music while leaving the menu open, so the swapped icon stays visible.
    if(hit.collider.name == "SoundCol" && IsMenu == 1)//если кнопка звука
   {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
SetSound();
}
 // The click sound above reads the old value, so switching effects off still clicks once and
 // switching them on is silent.
 if(hit.collider.name == "EffectSoundCol" && IsMenu == 1)//если кнопка звука
   {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
SetEffectSound();
}
    // Resume closes the menu through MenuDeactivate, which also sets IsMenu to 0.
    if(hit.collider.name == "ResumeCol" && IsMenu == 1)
    {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
// Translate adds -7 to z instead of setting it; the touch's end restores z to 2.
ActButResume.transform.Translate(0,0,-7);
MenuDeactivate();

    }
if(hit.collider.name == "RestartCol" && IsMenu == 1)
    {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
// The touch-end block does not put ActButRestart back, but the reload below replaces the scene
// anyway.
ActButRestart.transform.Translate(0,0,-7);
// Reloads the current scene.
Restart();

}
if(hit.collider.name == "MeinCol" && IsMenu == 1)
    {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
// ButMein1 is the pressed image for the main-menu item.
ButMein1.transform.Translate(0,0,-7);
Mein();
}
if(hit.collider.name == "ExitCol" && IsMenu == 1)
    {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }

    // ActButExit is set to z -7 and is not restored, since Exit quits the application.
    Vector3 position = ActButExit.transform.position;
    position.z = -7;
    ActButExit.transform.position = position;

    IsMenu = 0;
    Exit();
    }

    }
  }
// A touch that ends or is cancelled puts these highlights back.
if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
      {
    Vector3 position = MenuAct.transform.position;
    position.z = 2;
    MenuAct.transform.position = position;

    position = ActButResume.transform.position;
    position.z = 2;
    ActButResume.transform.position = position;

    position = ButMein1.transform.position;
    position.z = 2;
    ButMein1.transform.position = position;
}

    }
}

void KillAll()
{

}
void PauseSetDeact()
{
}
/// <summary>
/// Moves the six item colliders to z -7 and their icons to -6.5, so each icon sits 0.5 from its
/// collider.
/// </summary>
void MenuActivate()//активация меню настроек
{
    Vector3 position = SoundCol.transform.position;
    position.z = -7;
    SoundCol.transform.position = position;
    position = EffectSoundCol.transform.position;
    position.z = -7;
    EffectSoundCol.transform.position = position;
    position = ResumeCol.transform.position;
    position.z = -7;
    ResumeCol.transform.position = position;
    position = RestartCol.transform.position;
    position.z = -7;
    RestartCol.transform.position = position;
    position = MeinCol.transform.position;
    position.z = -7;
    MeinCol.transform.position = position;
    position = ExitCol.transform.position;
    position.z = -7;
    ExitCol.transform.position = position;

// Only one music icon is raised: ButSound for 1 and ButSound1 for 2. Any other value, including
// the 0 of a missing key, shows neither.
if(PlayerPrefs.GetInt("Sound") == 1)
{
    position = ButSound.transform.position;
    position.z = -6.5f;
    ButSound.transform.position = position;
}
else if(PlayerPrefs.GetInt("Sound") == 2)
{
    position = ButSound1.transform.position;
    position.z = -6.5f;
    ButSound1.transform.position = position;
}
// Same rule for the effects icons.
if(PlayerPrefs.GetInt("EffectSound") == 1)
{
    position = ButEffectSound.transform.position;
    position.z = -6.5f;
    ButEffectSound.transform.position = position;
}
else if(PlayerPrefs.GetInt("EffectSound") == 2)
{
    position = ButEffectSound1.transform.position;
    position.z = -6.5f;
    ButEffectSound1.transform.position = position;
}
    position = ButResume.transform.position;
    position.z = -6.5f;
    ButResume.transform.position = position;
    position = ButRestart.transform.position;
    position.z = -6.5f;
    ButRestart.transform.position = position;
    position = ButMein.transform.position;
    position.z = -6.5f;
    ButMein.transform.position = position;
    position = ButExit.transform.position;
    position.z = -6.5f;
    ButExit.transform.position = position;
}

/// <summary>
/// Returns every collider and icon, both variants of each sound icon included, to z 2, and marks
/// the menu as closed.
/// </summary>
void MenuDeactivate()//для дис-ции меню
{
    Vector3 position = SoundCol.transform.position;
    position.z = 2;
    SoundCol.transform.position = position;
    position = EffectSoundCol.transform.position;
    position.z = 2;
    EffectSoundCol.transform.position = position;
    position = ResumeCol.transform.position;
    position.z = 2;
    ResumeCol.transform.position = position;
    position = RestartCol.transform.position;
    position.z = 2;
    RestartCol.transform.position = position;
    position = MeinCol.transform.position;
    position.z = 2;
    MeinCol.transform.position = position;
    position = ExitCol.transform.position;
    position.z = 2;
    ExitCol.transform.position = position;
    position = ButSound.transform.position;
    position.z = 2;
    ButSound.transform.position = position;
    position = ButEffectSound.transform.position;
    position.z = 2;
    ButEffectSound.transform.position = position;
    position = ButSound1.transform.position;
    position.z = 2;
    ButSound1.transform.position = position;
    position = ButEffectSound1.transform.position;
    position.z = 2;
    ButEffectSound1.transform.position = position;
    position = ButResume.transform.position;
    position.z = 2;
    ButResume.transform.position = position;
    position = ButRestart.transform.position;
    position.z = 2;
    ButRestart.transform.position = position;
    position = ButMein.transform.position;
    position.z = 2;
    ButMein.transform.position = position;
    position = ButExit.transform.position;
    position.z = 2;
    ButExit.transform.position = position;

IsMenu = 0;

}

/// <summary>
/// Reloads the scene that is loaded now, by its build index.
/// </summary>
void Restart()//рестарт)
{
Application.LoadLevel(Application.loadedLevel);
}
void Exit()// выход
{
Application.Quit();
}
/// <summary>
/// Loads the scene named 00.
/// </summary>
void Mein()
{
Application.LoadLevel("00");
}


/// <summary>
/// Flips Sound between 1 and 2 and swaps which icon sits at z -7. Switching off destroys the music
/// object found by the name SoundSong1. Switching on spawns a fresh copy under that name. A value
/// other than 1 or 2 changes nothing.
/// </summary>
void SetSound()//настройка громкости звука
{
if(PlayerPrefs.GetInt("Sound") == 1)
{
    Vector3 position = ButSound1.transform.position;
    position.z = -7;
    ButSound1.transform.position = position;
    position = ButSound.transform.position;
    position.z = 2;
    ButSound.transform.position = position;
PlayerPrefs.SetInt("Sound", 2);

GameObject song = GameObject.Find("SoundSong1");
   Destroy(song);

}
else if(PlayerPrefs.GetInt("Sound") == 2)
{
    Vector3 position = ButSound1.transform.position;
    position.z = 2;
    ButSound1.transform.position = position;
    position = ButSound.transform.position;
    position.z = -7;
    ButSound.transform.position = position;
PlayerPrefs.SetInt("Sound", 1);


      GameObject song = (GameObject)Instantiate (SoundSong,
                                                             transform.position,
                                                             transform.rotation);

song.name = "SoundSong1";
}
}
/// <summary>
/// Same toggle for EffectSound, which the click and death sounds read. It spawns and destroys
/// nothing.
/// </summary>
void SetEffectSound()//настройка громкости звука
{
if(PlayerPrefs.GetInt("EffectSound") == 1)
{
    Vector3 position = ButEffectSound1.transform.position;
    position.z = -7;
    ButEffectSound1.transform.position = position;
    position = ButEffectSound.transform.position;
    position.z = 2;
    ButEffectSound.transform.position = position;
PlayerPrefs.SetInt("EffectSound", 2);
}
else if(PlayerPrefs.GetInt("EffectSound") == 2)
{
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
