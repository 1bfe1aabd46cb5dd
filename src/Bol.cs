/*
 * Runs a level's ball. It loses on touching a Holes-tagged object or when AntBol reports an enemy,
 * counts the stars it touches, and wins on a Finish-tagged trigger. On a win, Update saves
 * progress to PlayerPrefs, then uses WinCount as a frame clock to reveal the earned stars at
 * frames 60, 80 and 100 and loads scene 00 at frame 140. On a loss, TochHoles strips the ball's
 * physics and shrinks it each frame until 60 frames pass, then loads scene 00.
 */
using UnityEngine;

public class Bol : MonoBehaviour
{
    
    public GameObject LostRoundSound;
    
    public GameObject SmehSound;
    
    public int TochHoles;
    
    public int Umensenie;
    
    public GameObject LostBunerRound;
    
    public GameObject WinSound;
    
    public int PerehodFlag;
    
    public int StarCount;
    
    public GameObject StarSound;
    
    public GameObject StarEcranCount1;
    
    public GameObject StarEcranCount2;
    
    public GameObject StarEcranCount3;
    
    public GameObject ForMessenger;
    
    public GameObject WinFon;
    
    public GameObject FirstStar;
    
    public GameObject SecondStar;
    
    public GameObject SerdStar;
    
    public int WinFlag;
    
    public int WinCount;
    
    public int RoundNameI;
    public string RoundNameS;
    
    public int NextRoundNameI;
    public string NextRoundNameS;
    /// <summary>
    /// Highest round number stored under TotalRound. It is read at start and raised on a win.
    /// </summary>
    public int TotalRounSmol;
    
    public GameObject Oreol01;
    
    public GameObject Oreol02;
    
    public GameObject Oreol03;
    
    public GameObject StarHitOreol;
    
    public GameObject StarGo;
    
    public GameObject LostAnt;
    
    public GameObject LostFlayLady;
    public int IsEnemy;
    void Start () 
    {
    LostBunerRound = GameObject.Find("RoundLost1");
    ForMessenger = GameObject.Find("PET");
    TotalRounSmol = PlayerPrefs.GetInt("TotalRound");
    Debug.Log("На старте TotalRounSmol="+TotalRounSmol);
    // The build index minus one becomes the round number. With this scene at index 5, RoundNameI
    // is 4, its key is B4 and the next round's key is B5.
    RoundNameI = Application.loadedLevel;
    RoundNameI--;
    Debug.Log("Название запущенного раунда"+RoundNameI);
    RoundNameS = RoundNameI.ToString();
    RoundNameS = "B"+RoundNameS;
    Debug.Log("На старте уровень запущен="+RoundNameS);
    NextRoundNameI = RoundNameI+1;
    NextRoundNameS = NextRoundNameI.ToString();
    NextRoundNameS = "B"+NextRoundNameS;
    Debug.Log("На старте следующим уровнем есть="+NextRoundNameS);
    }

    void Update () 
    {

    // This block reruns every frame after the win, so one-time actions are tied to exact WinCount
    // values.
    if (WinFlag == 1)
    {
    WinCount++;
    SetZ(WinFon, -5.5f);
    // WinCount == 1 limits the win sound to the first win frame.
    if (PlayerPrefs.GetInt("EffectSound")==1 && WinCount == 1)
                                       Instantiate(WinSound, transform.position ,transform.rotation); 
    GameObject SoundSong1 = GameObject.Find("SoundSong1");
   
                                        if (SoundSong1!=null)
                                        Destroy(SoundSong1);
                                        
    // Raises the stored TotalRound to this round's number when it was lower, and never lowers it.
    if (TotalRounSmol<RoundNameI)
    {
    TotalRounSmol = RoundNameI;
    PlayerPrefs.SetInt("TotalRound", TotalRounSmol);
    Debug.Log("Пройдено уровней при TotalRounSmol<RoundNameI"+TotalRounSmol);
    }
    if (PlayerPrefs.GetInt(NextRoundNameS) == 0)
    {
      // With three stars and the next round's key still at 0, TotalRound is raised one further, to
      // RoundNameI + 1. PerehodFlag stops this from repeating on later frames.
      if (StarCount == 3 && PerehodFlag == 0)
      {
      PlayerPrefs.SetInt(NextRoundNameS, 0);
      Debug.Log("Следующий уровень после 3 звезд"+TotalRounSmol);
      TotalRounSmol = RoundNameI+1;
      Debug.Log("Пройдено уровней после 3 звезд"+TotalRounSmol);
      PlayerPrefs.SetInt("TotalRound", TotalRounSmol);
      Debug.Log("Пройдено уровней с учетом нового"+TotalRounSmol);
      PerehodFlag = 1;
      }
      }
    // The best star count for this round, under key B plus the round number, is overwritten only
    // by a higher count.
    if (PlayerPrefs.GetInt(RoundNameS) < StarCount)
    {
    PlayerPrefs.SetInt(RoundNameS, StarCount);
    }
    // Each reveal needs both its frame and enough stars. With StarCount 2, stars appear at frames
    // 60 and 80, and the third never appears.
    if (WinCount==60 && StarCount>=1)
    {
    Oreol01.SendMessage("OreolStart");
    SetZ(FirstStar, -6);
    if (PlayerPrefs.GetInt("EffectSound")==1)
                                        Instantiate(StarSound, transform.position ,transform.rotation); 
    }
    if (WinCount==80 && StarCount>=2)
    {
    Oreol02.SendMessage("OreolStart");
    SetZ(SecondStar, -6);
    if (PlayerPrefs.GetInt("EffectSound")==1)
                                        Instantiate(StarSound, transform.position ,transform.rotation);
    }
    if (WinCount==100 && StarCount==3)
    {
    Oreol03.SendMessage("OreolStart");
    SetZ(SerdStar, -6);
    if (PlayerPrefs.GetInt("EffectSound")==1)
                                        Instantiate(StarSound, transform.position ,transform.rotation); 
    }
    // At 140 frames, about 2.3 seconds at 60 fps, scene 00 loads.
    if (WinCount==140)
    {
    Application.LoadLevel("00");
    }
    }
    
    // Only the counter object matching the current StarCount is moved to z -6. Objects for lower
    // counts are not moved back.
    if (StarCount==1)
    {
    SetZ(StarEcranCount1, -6);
    }
    if (StarCount==2)
    {
    SetZ(StarEcranCount2, -6);
    }
    if (StarCount==3)
    {
    SetZ(StarEcranCount3, -6);
    }
    // TochHoles lets the SmehSound play only on the first loss frame. LostAnt is repositioned
    // every frame.
    if (IsEnemy==1)
    {
    if (PlayerPrefs.GetInt("EffectSound")==1 && TochHoles == 0)
                                        Instantiate(SmehSound, transform.position ,transform.rotation); 
    SetZ(LostAnt, -9);
    TochHoles = 1;
    }
    if (IsEnemy==2)
    {
    if (PlayerPrefs.GetInt("EffectSound")==1 && TochHoles == 0)
                                        Instantiate(SmehSound, transform.position ,transform.rotation); 
    SetZ(LostFlayLady, -9);
    TochHoles = 1;
    }
    if (TochHoles == 1)
    {
    // The ball loses its Rigidbody2D and Collider2D, so no further triggers reach it. It then
    // shrinks by 0.02 per axis each frame, a total of 1.2 over the 60 frames.
    Destroy(GetComponent<Rigidbody2D>());
    Destroy(GetComponent<Collider2D>());
    transform.localScale -= new Vector3(0.02f,0.02f,0f);
    Umensenie++;
    }
    if (Umensenie >= 60)
    {
    // Destroying the ball and loading scene 00 happen on the same frame.
    Destroy(gameObject);
    Application.LoadLevel("00");
    }
    }
    
    void OnTriggerEnter2D(Collider2D coll)
   {
   	                     if(coll.gameObject.tag == "Holes")
                             {
                              // Hitting a hole plays two sounds when effects are on, shows
                              // LostBunerRound and removes the SoundSong1 object if present. The
                              // shrink then runs from Update.
                              if (PlayerPrefs.GetInt("EffectSound")==1)
                                        Instantiate(SmehSound, transform.position ,transform.rotation); 
                                  TochHoles = 1;
                                 SetZ(LostBunerRound, -9);
                                 GameObject SoundSong1 = GameObject.Find("SoundSong1");
                                        if (SoundSong1!=null)
                                        Destroy(SoundSong1);
                                 if (PlayerPrefs.GetInt("EffectSound")==1)
                                        Instantiate(LostRoundSound, transform.position ,transform.rotation); 
   	                     }
   	                     if(coll.gameObject.tag == "Stars")
                             {
                                      GameObject hitStar;
                                       // A glow copy is created at the star and named
                                       // ActualStarHitOreol. A StarGo copy is placed 5 units lower
                                       // in z than the ball before being told to start.
                                       hitStar = (GameObject)Instantiate(StarHitOreol, coll.gameObject.transform.position ,coll.gameObject.transform.rotation);
                                       hitStar.name = "ActualStarHitOreol";
                                       hitStar.SendMessage("SmallOreolStart");
                                       //Анимация проявления новой ЗВЕЗДЫ
                                       GameObject StarGo2 = (GameObject)Instantiate(StarGo, coll.gameObject.transform.position ,transform.rotation); 
                                       SetZ(StarGo2, gameObject.transform.position.z - 5);
                                       StarGo2.name = "StarGo1";
                                       StarGo2.SendMessage("SetStarGoOut");
                                       GameObject StarDestroy;
                                 	   StarDestroy = GameObject.Find(coll.gameObject.name);
                             	       // Each star adds one to StarCount, which the win path and
                             	       // the counter display both read. The PET object then
                             	       // receives SetStay with 4.
                             	       StarCount++;
                             	       Destroy(StarDestroy);
                             	       if (PlayerPrefs.GetInt("EffectSound")==1)
                                        Instantiate(StarSound, transform.position ,transform.rotation);
                             	       ForMessenger.SendMessage("SetStay", 4);
   	                 }
   	               if(coll.gameObject.tag == "Finish")
                        {
                        // Only raises WinFlag; all win handling happens in Update.
                        WinFlag = 1;
   	                    }
   }
   
       /// <summary>
       /// Called by the ant scripts through SendMessage. 1 and 2 select which lost display Update
       /// shows, and other values leave IsEnemy unchanged.
       /// </summary>
       public void AntBol(int Enemy)
       {
       if (Enemy ==1)
       {
       IsEnemy = 1;
       }
       else
       {
       if(Enemy == 2)
       {
       IsEnemy = 2;
       }
       }
       }

       static void SetZ(GameObject target, float z)
       {
       Vector3 position = target.transform.position;
       position.z = z;
       target.transform.position = position;
       }
}
