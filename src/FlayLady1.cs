/*
 * Moves the object right every frame until it is touched or reaches its finish marker. A touch
 * plays an optional sound and sets the flag to 2. In state 2 the object holds still while five
 * linked objects get new depths for 150 frames, then their depths are restored and running
 * resumes. Reaching the finish marker sets the flag to 1, which snaps the object back to the x and
 * y saved in Start. Touching the object named Bol sends AntBol with 2 to it.
 */
using UnityEngine;

public class FlayLady1 : MonoBehaviour {

/// <summary>
/// State: 0 runs, 1 returns to the start on the next frame, 2 is knocked down; any other value
/// leaves the object still until a touch sets 2.
/// </summary>
public int FlayLadyFlag = 0;
/// <summary>
/// Counts frames spent in state 2 and goes back to 0 when it reaches 150.
/// </summary>
public int FirstFlayLadyDeadFlag = 0;
public GameObject SoundFlayLadyDead;
public GameObject FirstFlayLadyFinish;
public GameObject FirstFlayLadyRunAnim;
public GameObject FirstFlayLadyDead;
public GameObject FirstFlayLadyPush;
public GameObject FirstFlayLadySay;
public GameObject FlayLadyPancir;
public GameObject BolMesenger;
public float FirstFlayLadyX;
public float FirstFlayLadyY;



void  Start (){
// Renames the finish object so that the name test in OnTriggerEnter2D matches it.
FirstFlayLadyFinish.name = "FirstFlayLadyFinish";
    // Start position for state 1; z is never saved or reset.
    FirstFlayLadyX = transform.position.x;
    FirstFlayLadyY = transform.position.y;
BolMesenger = GameObject.Find("Bol");
    }
 
 
 
 
void  Update (){
if(FlayLadyFlag == 0)//если 0 то гусиня бежит
{
    // Moves 0.5 units per second along the object's own x axis, whatever the frame rate.
    transform.Translate(0.5f * Time.deltaTime , 0 , 0);
}   
else//если не 0 то гусиня умерма
{
if(FlayLadyFlag == 1)//если 1 то гусиня обратно начала бежать
{


    float temp_x_1 = FirstFlayLadyX;
    Vector3 temp_var_1 = transform.position;
    temp_var_1.x = temp_x_1;
    transform.position = temp_var_1;
    float temp_y_1 = FirstFlayLadyY;
    Vector3 temp_var_2 = transform.position;
    temp_var_2.y = temp_y_1;
    transform.position = temp_var_2;


    // The reset takes one frame, then running resumes.
    FlayLadyFlag = 0;
}
else//если любое другое число то гусиня умерает и отправляется на начало игрового поля
{
if(FlayLadyFlag == 2)
{
// Run and armour objects go to z 2, and push, dead and say objects go to z -1 and -2, which swaps
// their depth order.
int temp_z_1 = 2;
    Vector3 temp_var_3 = FirstFlayLadyRunAnim.transform.position;
    temp_var_3.z = temp_z_1;
    FirstFlayLadyRunAnim.transform.position = temp_var_3;
    int temp_z_2 = 2;
    Vector3 temp_var_4 = FlayLadyPancir.transform.position;
    temp_var_4.z = temp_z_2;
    FlayLadyPancir.transform.position = temp_var_4;
    int temp_z_3 = -1;
    Vector3 temp_var_5 = FirstFlayLadyPush.transform.position;
    temp_var_5.z = temp_z_3;
    FirstFlayLadyPush.transform.position = temp_var_5;
    int temp_z_4 = -2;
    Vector3 temp_var_6 = FirstFlayLadyDead.transform.position;
    temp_var_6.z = temp_z_4;
    FirstFlayLadyDead.transform.position = temp_var_6;
    int temp_z_5 = -1;
    Vector3 temp_var_7 = FirstFlayLadySay.transform.position;
    temp_var_7.z = temp_z_5;
    FirstFlayLadySay.transform.position = temp_var_7;


// The count is in frames, so the pause depends on frame rate: at 60 frames per second, 150 frames
// last 2.5 seconds.
FirstFlayLadyDeadFlag++;
if(FirstFlayLadyDeadFlag >= 150)
{
// Restores the running depths. The object's x and y are untouched, so it runs on from where it was
// hit.
int temp_z_6 = -1;
    Vector3 temp_var_8 = FirstFlayLadyRunAnim.transform.position;
    temp_var_8.z = temp_z_6;
    FirstFlayLadyRunAnim.transform.position = temp_var_8;
    float temp_z_7 = -1.5f;
    Vector3 temp_var_9 = FlayLadyPancir.transform.position;
    temp_var_9.z = temp_z_7;
    FlayLadyPancir.transform.position = temp_var_9;
    int temp_z_8 = 1;
    Vector3 temp_var_10 = FirstFlayLadyPush.transform.position;
    temp_var_10.z = temp_z_8;
    FirstFlayLadyPush.transform.position = temp_var_10;
    int temp_z_9 = 1;
    Vector3 temp_var_11 = FirstFlayLadyDead.transform.position;
    temp_var_11.z = temp_z_9;
    FirstFlayLadyDead.transform.position = temp_var_11;
    int temp_z_10 = 1;
    Vector3 temp_var_12 = FirstFlayLadySay.transform.position;
    temp_var_12.z = temp_z_10;
    FirstFlayLadySay.transform.position = temp_var_12;


FirstFlayLadyDeadFlag = 0;
FlayLadyFlag = 0;
}




}
}
}
if (Input.touchCount > 0)
    {
        for(int i=0;i<Input.touchCount;i++)
        {
                // Every touch that begins this frame is tested, so two touches on the object play
                // the sound twice. Setting 2 again while already down keeps the frame count, so
                // the pause does not grow.
                if( Input.GetTouch(i).phase == TouchPhase.Began)
                {
   Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position);
            RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
               // Matches by name, so any collider with this object's name also counts.
               if(hit.collider != null && hit.collider.name==this.name)//если этот обьект
                {
// The sound plays only when the EffectSound preference is 1.
if(PlayerPrefs.GetInt("EffectSound") == 1)
                                  {
                       Instantiate (SoundFlayLadyDead,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
FlayLadyFlag = 2;//меняем флаг и гусиня тут же умирает
                   }
}
        }
    }
 
}
void OnTriggerEnter2D(Collider2D coll)
{
if(coll.gameObject.name == "FirstFlayLadyFinish")
{
FlayLadyFlag = 1;
}
if(coll.gameObject.name == "Bol")
{
// Sends to the object found by name in Start.
BolMesenger.SendMessage("AntBol", 2);
}
}
}
