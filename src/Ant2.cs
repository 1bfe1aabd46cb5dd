/*
 * Controls a second ant with its own state in AntFlag2. State 0 walks right at one unit per second
 * and state 1 snaps x and y back to the captured start. In state 2, entered by a touch on the ant,
 * four sprites sit at swapped depths for 150 frames before walking resumes in place. It recognises
 * its finish only by the name FirstAntFinish2, which Start assigns. Contact with Bol sends
 * AntBol(1) to the Bol object located at start.
 */
using UnityEngine;

public class Ant2 : MonoBehaviour
{
    
    public int AntFlag2;
    
    public int FirstAntDeadFlag2;
    
    public GameObject SoundAntDead2;
    
    public GameObject FirstAntFinish2;
    
    public GameObject FirstAntRunAnim2;
    
    public GameObject FirstAntDead2;
    
    public GameObject FirstAntPush2;
    
    public GameObject FirstAntSay2;
    
    public GameObject BolMesenger2;
    /// <summary>
    /// Start coordinates read once in Start. The reset leaves z unchanged.
    /// </summary>
    public float FirstAntX2;
    
    public float FirstAntY2;
    
    void Start () 
    {
    // The renamed finish is what the trigger handler compares against, so it must differ from the
    // first ant's finish name.
    FirstAntFinish2.name = "FirstAntFinish2";
    FirstAntX2 = transform.position.x;
    FirstAntY2 = transform.position.y;
    BolMesenger2 = GameObject.Find("Bol");
    }


   void Update () 
   {
   if (AntFlag2 == 0)
   {
   Debug.Log("муравей должен двигаться");
   // Movement follows the ant's local x axis, scaled by frame time.
   transform.Translate(Time.deltaTime,0,0);
   }
   else
   {
   if (AntFlag2 == 1)
   {
   Debug.Log("я муравей иду заново");
   Vector3 startPosition = transform.position;
   startPosition.x = FirstAntX2;
   startPosition.y = FirstAntY2;
   transform.position = startPosition;
   AntFlag2 = 0;
   }
   else
   {
   if (AntFlag2 == 2)
   {
   // Rewritten every frame while dead. After 150 frames, about 2.5 seconds at 60 fps, the opposite
   // depths are restored and the counter returns to 0.
   SetZ(FirstAntRunAnim2, 1);
   SetZ(FirstAntPush2, -1);
   SetZ(FirstAntDead2, -1);
   SetZ(FirstAntSay2, -1);
   FirstAntDeadFlag2++;
   if (FirstAntDeadFlag2 >=150)
   {
   SetZ(FirstAntRunAnim2, -1);
   SetZ(FirstAntPush2, 1);
   SetZ(FirstAntDead2, 1);
   SetZ(FirstAntSay2, 1);
   FirstAntDeadFlag2=0;
   AntFlag2 = 0;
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
    				           
                // A second touch during the dead pose sets state 2 again but does not restart the
                // frame count.
                if (Physics2D.Raycast(ray.origin, ray.direction).collider != null)
                            	{
                             	if(Physics2D.Raycast(ray.origin, ray.direction).collider.name == name)
                             	{
                             	Debug.Log("РАЗДАВЛЕН !!!");
                             	// The sound spawns only when the EffectSound preference is exactly
                             	// 1.
                             	if (PlayerPrefs.GetInt("EffectSound")==1)
                                        Instantiate(SoundAntDead2, transform.position ,transform.rotation);
                                AntFlag2 = 2;
                                }
                            	}
                               
    				        }
    				    }
    				}
   }
   
       void OnTriggerEnter2D(Collider2D coll)
       {
       if (coll.gameObject.name=="FirstAntFinish2")
       {
       AntFlag2 = 1;
       }
       if (coll.gameObject.name=="Bol")
       {
       BolMesenger2.SendMessage("AntBol", 1);
       }
       }

       /// <summary>
       /// Changes only the z of the target's world position.
       /// </summary>
       static void SetZ(GameObject target, float z)
       {
       Vector3 position = target.transform.position;
       position.z = z;
       target.transform.position = position;
       }
}
