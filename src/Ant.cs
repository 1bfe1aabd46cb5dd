/*
 * Walks an ant rightward every frame and sends it back to its start point when it touches the
 * object named FirstAntFinish. A touch on the ant switches it to a timed dead pose. AntFlag holds
 * the state: 0 walking, 1 reset requested, 2 dead. The dead state swaps the z of four sprite
 * objects for 150 frames, then swaps them back and resumes walking from where it stopped. Touching
 * an object named Bol sends AntBol(1) to the Bol object found at start.
 */
using UnityEngine;

public class Ant : MonoBehaviour
{
    
    public int AntFlag;
    
    public int FirstAntDeadFlag;
    
    public GameObject SoundAntDead;
    
    public GameObject FirstAntFinish;
    
    public GameObject FirstAntRunAnim;
    
    public GameObject FirstAntDead;
    
    public GameObject FirstAntPush;
    
    public GameObject FirstAntSay;
    
    public GameObject BolMesenger;
    
    /// <summary>
    /// Start position captured in Start. State 1 restores x and y from here but keeps the current
    /// z.
    /// </summary>
    public float FirstAntX;
    
    public float FirstAntY;
    
    void Start () 
    {
    // The finish object is renamed so that OnTriggerEnter2D can recognise it by name.
    FirstAntFinish.name = "FirstAntFinish";
    FirstAntX = transform.position.x;
    FirstAntY = transform.position.y;
    BolMesenger = GameObject.Find("Bol");
    }


   void Update () 
   {
   if (AntFlag == 0)
   {
   Debug.Log("муравей должен двигаться");
   // Moves one world unit per second along the ant's local x, regardless of frame rate.
   transform.Translate(Time.deltaTime,0,0);
   }
   else
   {
   if (AntFlag == 1)
   {
   Debug.Log("я муравей иду заново");
   Vector3 startPosition = transform.position;
   startPosition.x = FirstAntX;
   startPosition.y = FirstAntY;
   transform.position = startPosition;
   AntFlag = 0;
   }
   else
   {
   if (AntFlag == 2)
   {
   // Each frame while dead, the run sprite goes to z 1 and the other three to -1. The swap after
   // 150 frames reverses this.
   SetZ(FirstAntRunAnim, 1);
   SetZ(FirstAntPush, -1);
   SetZ(FirstAntDead, -1);
   SetZ(FirstAntSay, -1);
   FirstAntDeadFlag++;
   // The count is in frames, so the pose lasts about 2.5 seconds at 60 fps.
   if (FirstAntDeadFlag >=150)
   {
   SetZ(FirstAntRunAnim, -1);
   SetZ(FirstAntPush, 1);
   SetZ(FirstAntDead, 1);
   SetZ(FirstAntSay, 1);
   FirstAntDeadFlag=0;
   AntFlag = 0;
   }
   }
   }
   }
    if (Input.touchCount > 0) 
    	              {
    	              	int i = 0;
    				    for (i = 0; i < Input.touchCount; i++) 
    				    {
    				        if (Input.GetTouch(i).phase == TouchPhase.Began) 
    				        {
    				            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
    				           
                if (Physics2D.Raycast(ray.origin, ray.direction).collider != null)
                            	{
                             	if(Physics2D.Raycast(ray.origin, ray.direction).collider.name == name)
                             	{
                             	Debug.Log("РАЗДАВЛЕН !!!");
                             	// A missing EffectSound key reads as 0, so no sound is spawned.
                             	if (PlayerPrefs.GetInt("EffectSound")==1)
                                        Instantiate(SoundAntDead, transform.position ,transform.rotation);
                                AntFlag = 2;
                                }
                            	}
                               
    				        }
    				    }
    				}
   }
   
       void OnTriggerEnter2D(Collider2D coll)
       {
       if (coll.gameObject.name=="FirstAntFinish")
       {
       // Only requests the reset; the jump back happens in the next Update.
       AntFlag = 1;
       }
       if (coll.gameObject.name=="Bol")
       {
       BolMesenger.SendMessage("AntBol", 1);
       }
       }

       /// <summary>
       /// Rewrites only the z of the target's world position.
       /// </summary>
       static void SetZ(GameObject target, float z)
       {
       Vector3 position = target.transform.position;
       position.z = z;
       target.transform.position = position;
       }
}
