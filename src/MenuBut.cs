using UnityEngine;

/// <summary>
/// In-game menu button. Menu items are shown and hidden by moving their z in front of (-7 or -6.5)
/// or behind (2) the scene, rather than by enabling them.
/// </summary>
public class MenuBut : MonoBehaviour {

public GameObject SoundSong;
   public GameObject SoundSong1;
   public GameObject SoundBut5;
/// <summary>
/// 1 while the menu is open. Every item handler requires it, so items cannot be tapped while the
/// menu is closed.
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
// "Sound" is 1 for music on and 2 for off; an unset key reads 0 and gives no music and no visible
// toggle icon.
if(PlayerPrefs.GetInt("Sound") == 0)
{
}
if(PlayerPrefs.GetInt("Sound") == 1)
{
        SoundSong1 = (GameObject)Instantiate (SoundSong,
                                                             transform.position,
                                                             transform.rotation);

// The music object is later found and destroyed by this name, so it must stay unique.
SoundSong1.name = "SoundSong1";
}
}
 
 
 
 
void  Update (){
Debug.Log("Музыка в раунде выставленна в"+PlayerPrefs.GetInt("Sound"));
    if (Input.touchCount > 0)
    {
      // Only the first touch drives the menu.
      if (Input.GetTouch(0).phase == TouchPhase.Began)
      {
          Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);
          RaycastHit2D touch = Physics2D.Raycast (ray.origin, ray.direction);
          if(touch.collider != null)
          {
     // Opening plays the click before the menu is drawn, so the click follows the old effects
     // setting.
     if(touch.collider.name == this.name && IsMenu == 0)//Если кнопка из всего меню
     {
   if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       GameObject Go = (GameObject)Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }

int temp_z_1 = -7;
    Vector3 temp_var_1 = MenuAct.transform.position;
    temp_var_1.z = temp_z_1;
    MenuAct.transform.position = temp_var_1;


MenuActivate();
// Set after the item checks below in this same pass, so the same tap cannot also trigger an item
// while the menu opens.
IsMenu = 1;
    }
    if(touch.collider.name == "SoundCol" && IsMenu == 1)//если кнопка звука
   {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       GameObject Go = (GameObject)Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
SetSound();
}
 if(touch.collider.name == "EffectSoundCol" && IsMenu == 1)//если кнопка звука
   {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       GameObject Go = (GameObject)Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
SetEffectSound();
}
    if(touch.collider.name == "ResumeCol" && IsMenu == 1)
    {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       GameObject Go = (GameObject)Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
// Translate adds -7 to z instead of setting it; the touch's end restores z to 2.
ActButResume.transform.Translate(0,0,-7);
MenuDeactivate();

    }
if(touch.collider.name == "RestartCol" && IsMenu == 1)
    {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       GameObject Go = (GameObject)Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
ActButRestart.transform.Translate(0,0,-7);
// Reloading the scene discards the rest of this frame.
Restart();

}
if(touch.collider.name == "MeinCol" && IsMenu == 1)
    {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       GameObject Go = (GameObject)Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
ButMein1.transform.Translate(0,0,-7);
Mein();
}
if(touch.collider.name == "ExitCol" && IsMenu == 1)
    {
 if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       GameObject Go = (GameObject)Instantiate (SoundBut5,
                                                                                transform.position,
                                                                                transform.rotation);
                    }

int temp_z_2 = -7;
    Vector3 temp_var_2 = ActButExit.transform.position;
    temp_var_2.z = temp_z_2;
    ActButExit.transform.position = temp_var_2;

    // Cleared before quitting, since Application.Quit does nothing in the editor and play
    // continues.
    IsMenu = 0;
    Exit();
    }

    }
  }
// A touch that ends or is cancelled puts these highlights back.
if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
      {
int temp_z_3 = 2;
    Vector3 temp_var_3 = MenuAct.transform.position;
    temp_var_3.z = temp_z_3;
    MenuAct.transform.position = temp_var_3;

int temp_z_4 = 2;
    Vector3 temp_var_4 = ActButResume.transform.position;
    temp_var_4.z = temp_z_4;
    ActButResume.transform.position = temp_var_4;

int temp_z_5 = 2;
    Vector3 temp_var_5 = ButMein1.transform.position;
    temp_var_5.z = temp_z_5;
    ButMein1.transform.position = temp_var_5;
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
/// Colliders go to -7 and icons to -6.5. The raycast hits what is nearest the camera, so these must
/// stay in front of the game objects.
/// </summary>
void MenuActivate()//активация меню настроек
{
int temp_z_1 = -7;
    Vector3 temp_var_1 = SoundCol.transform.position;
    temp_var_1.z = temp_z_1;
    SoundCol.transform.position = temp_var_1;
int temp_z_2 = -7;
    Vector3 temp_var_2 = EffectSoundCol.transform.position;
    temp_var_2.z = temp_z_2;
    EffectSoundCol.transform.position = temp_var_2;
int temp_z_3 = -7;
    Vector3 temp_var_3 = ResumeCol.transform.position;
    temp_var_3.z = temp_z_3;
    ResumeCol.transform.position = temp_var_3;
int temp_z_4 = -7;
    Vector3 temp_var_4 = RestartCol.transform.position;
    temp_var_4.z = temp_z_4;
    RestartCol.transform.position = temp_var_4;
int temp_z_5 = -7;
    Vector3 temp_var_5 = MeinCol.transform.position;
    temp_var_5.z = temp_z_5;
    MeinCol.transform.position = temp_var_5;
int temp_z_6 = -7;
    Vector3 temp_var_6 = ExitCol.transform.position;
    temp_var_6.z = temp_z_6;
    ExitCol.transform.position = temp_var_6;

// Only one icon of each toggle pair is shown; with the key unset (0) neither appears.
if(PlayerPrefs.GetInt("Sound") == 1)
{
    float temp_z_7 = -6.5f;
    Vector3 temp_var_7 = ButSound.transform.position;
    temp_var_7.z = temp_z_7;
    ButSound.transform.position = temp_var_7;
}
else if(PlayerPrefs.GetInt("Sound") == 2)
{
    float temp_z_8 = -6.5f;
    Vector3 temp_var_8 = ButSound1.transform.position;
    temp_var_8.z = temp_z_8;
    ButSound1.transform.position = temp_var_8;
}
if(PlayerPrefs.GetInt("EffectSound") == 1)
{
    float temp_z_9 = -6.5f;
    Vector3 temp_var_9 = ButEffectSound.transform.position;
    temp_var_9.z = temp_z_9;
    ButEffectSound.transform.position = temp_var_9;
}
else if(PlayerPrefs.GetInt("EffectSound") == 2)
{
    float temp_z_10 = -6.5f;
    Vector3 temp_var_10 = ButEffectSound1.transform.position;
    temp_var_10.z = temp_z_10;
    ButEffectSound1.transform.position = temp_var_10;
}
    float temp_z_11 = -6.5f;
    Vector3 temp_var_11 = ButResume.transform.position;
    temp_var_11.z = temp_z_11;
    ButResume.transform.position = temp_var_11;
    float temp_z_12 = -6.5f;
    Vector3 temp_var_12 = ButRestart.transform.position;
    temp_var_12.z = temp_z_12;
    ButRestart.transform.position = temp_var_12;
    float temp_z_13 = -6.5f;
    Vector3 temp_var_13 = ButMein.transform.position;
    temp_var_13.z = temp_z_13;
    ButMein.transform.position = temp_var_13;
    float temp_z_14 = -6.5f;
    Vector3 temp_var_14 = ButExit.transform.position;
    temp_var_14.z = temp_z_14;
    ButExit.transform.position = temp_var_14;
}

/// <summary>
/// Hides every item, including both icons of each pair, whichever was showing.
/// </summary>
void MenuDeactivate()//для дис-ции меню
{
int temp_z_1 = 2;
    Vector3 temp_var_1 = SoundCol.transform.position;
    temp_var_1.z = temp_z_1;
    SoundCol.transform.position = temp_var_1;
int temp_z_2 = 2;
    Vector3 temp_var_2 = EffectSoundCol.transform.position;
    temp_var_2.z = temp_z_2;
    EffectSoundCol.transform.position = temp_var_2;
int temp_z_3 = 2;
    Vector3 temp_var_3 = ResumeCol.transform.position;
    temp_var_3.z = temp_z_3;
    ResumeCol.transform.position = temp_var_3;
int temp_z_4 = 2;
    Vector3 temp_var_4 = RestartCol.transform.position;
    temp_var_4.z = temp_z_4;
    RestartCol.transform.position = temp_var_4;
int temp_z_5 = 2;
    Vector3 temp_var_5 = MeinCol.transform.position;
    temp_var_5.z = temp_z_5;
    MeinCol.transform.position = temp_var_5;
int temp_z_6 = 2;
    Vector3 temp_var_6 = ExitCol.transform.position;
    temp_var_6.z = temp_z_6;
    ExitCol.transform.position = temp_var_6;
int temp_z_7 = 2;
    Vector3 temp_var_7 = ButSound.transform.position;
    temp_var_7.z = temp_z_7;
    ButSound.transform.position = temp_var_7;
int temp_z_8 = 2;
    Vector3 temp_var_8 = ButEffectSound.transform.position;
    temp_var_8.z = temp_z_8;
    ButEffectSound.transform.position = temp_var_8;
int temp_z_9 = 2;
    Vector3 temp_var_9 = ButSound1.transform.position;
    temp_var_9.z = temp_z_9;
    ButSound1.transform.position = temp_var_9;
int temp_z_10 = 2;
    Vector3 temp_var_10 = ButEffectSound1.transform.position;
    temp_var_10.z = temp_z_10;
    ButEffectSound1.transform.position = temp_var_10;
int temp_z_11 = 2;
    Vector3 temp_var_11 = ButResume.transform.position;
    temp_var_11.z = temp_z_11;
    ButResume.transform.position = temp_var_11;
int temp_z_12 = 2;
    Vector3 temp_var_12 = ButRestart.transform.position;
    temp_var_12.z = temp_z_12;
    ButRestart.transform.position = temp_var_12;
int temp_z_13 = 2;
    Vector3 temp_var_13 = ButMein.transform.position;
    temp_var_13.z = temp_z_13;
    ButMein.transform.position = temp_var_13;
int temp_z_14 = 2;
    Vector3 temp_var_14 = ButExit.transform.position;
    temp_var_14.z = temp_z_14;
    ButExit.transform.position = temp_var_14;

IsMenu = 0;

}

void Restart()//рестарт)
{
// Reloads the current scene; PlayerPrefs settings carry over.
Application.LoadLevel(Application.loadedLevel);
}
void Exit()// выход
{
Application.Quit();
}
void Mein()
{
Application.LoadLevel("00");
}


/// <summary>
/// Toggles between 1 and 2 and swaps the icons. When turning music off, the object named
/// "SoundSong1" is found and destroyed; when turning it on, a new one is spawned with that name.
/// </summary>
void SetSound()//настройка громкости звука
{
if(PlayerPrefs.GetInt("Sound") == 1)
{
int temp_z_1 = -7;
    Vector3 temp_var_1 = ButSound1.transform.position;
    temp_var_1.z = temp_z_1;
    ButSound1.transform.position = temp_var_1;
int temp_z_2 = 2;
    Vector3 temp_var_2 = ButSound.transform.position;
    temp_var_2.z = temp_z_2;
    ButSound.transform.position = temp_var_2;
PlayerPrefs.SetInt("Sound", 2);

GameObject GoF;
    GoF = GameObject.Find("SoundSong1");
   // Destroy on a null result from Find does nothing, so turning music off when none is playing
   // has no effect beyond saving the setting.
   Destroy(GoF);

}
else if(PlayerPrefs.GetInt("Sound") == 2)
{
int temp_z_3 = 2;
    Vector3 temp_var_3 = ButSound1.transform.position;
    temp_var_3.z = temp_z_3;
    ButSound1.transform.position = temp_var_3;
int temp_z_4 = -7;
    Vector3 temp_var_4 = ButSound.transform.position;
    temp_var_4.z = temp_z_4;
    ButSound.transform.position = temp_var_4;
PlayerPrefs.SetInt("Sound", 1);


      GameObject GoS = (GameObject)Instantiate (SoundSong,
                                                             transform.position,
                                                             transform.rotation);

// Renamed so the next toggle-off can find it.
GoS.name = "SoundSong1";
}
}
/// <summary>
/// Same toggle for effects. It only writes the setting; effect sounds check it each time they play.
/// </summary>
void SetEffectSound()//настройка громкости звука
{
if(PlayerPrefs.GetInt("EffectSound") == 1)
{
int temp_z_1 = -7;
    Vector3 temp_var_1 = ButEffectSound1.transform.position;
    temp_var_1.z = temp_z_1;
    ButEffectSound1.transform.position = temp_var_1;
int temp_z_2 = 2;
    Vector3 temp_var_2 = ButEffectSound.transform.position;
    temp_var_2.z = temp_z_2;
    ButEffectSound.transform.position = temp_var_2;
PlayerPrefs.SetInt("EffectSound", 2);
}
else if(PlayerPrefs.GetInt("EffectSound") == 2)
{
int temp_z_3 = 2;
    Vector3 temp_var_3 = ButEffectSound1.transform.position;
    temp_var_3.z = temp_z_3;
    ButEffectSound1.transform.position = temp_var_3;
int temp_z_4 = -7;
    Vector3 temp_var_4 = ButEffectSound.transform.position;
    temp_var_4.z = temp_z_4;
    ButEffectSound.transform.position = temp_var_4;
PlayerPrefs.SetInt("EffectSound", 1);
}
}

}
