/*
 * Same runner as FlayLady1, with its own fields and its own finish marker, named FlayLadyFinish2.
 * It runs right while the flag is 0. A touch sets 2, which holds it still and swaps five depths
 * for 150 frames. Reaching its finish sets 1, which puts it back at its start x and y. Contact
 * with Bol sends AntBol with 2.
 */
using UnityEngine;

public class FlayLady2 : MonoBehaviour {

/// <summary>
/// 0 runs, 1 resets to the start position, 2 is knocked down; any other value leaves it idle.
/// </summary>
public int FlayLadyFlag2 = 0;
/// <summary>
/// Frame counter for state 2, reset at 150.
/// </summary>
public int FlayLadyDeadFlag2 = 0;
public GameObject SoundFlayLadyDead2;
public GameObject FlayLadyFinish2;
public GameObject FlayLadyRunAnim2;
public GameObject FlayLadyDead2;
public GameObject FlayLadyPush2;
public GameObject FlayLadySay2;
public GameObject FlayLadyPancir2;
public GameObject BolMesenger2;
public float FlayLadyX2;
public float FlayLadyY2;



void  Start (){
// The trigger test below compares against this name, so the rename must happen before any contact.
FlayLadyFinish2.name = "FlayLadyFinish2";
    // Saved once; state 1 copies these back into x and y.
    FlayLadyX2 = transform.position.x;
    FlayLadyY2 = transform.position.y;
BolMesenger2 = GameObject.Find("Bol");
    }
 
 
 
 
void  Update (){
if(FlayLadyFlag2 == 0)//если 0 то гусиня бежит
{
    // 0.5 units per second along local x.
    transform.Translate(0.5f * Time.deltaTime , 0 , 0);
}   
else//если не 0 то гусиня умерма
{
if(FlayLadyFlag2 == 1)//если 1 то гусиня обратно начала бежать
{


    float temp_x_1 = FlayLadyX2;
    Vector3 temp_var_1 = transform.position;
    temp_var_1.x = temp_x_1;
    transform.position = temp_var_1;
    float temp_y_1 = FlayLadyY2;
    Vector3 temp_var_2 = transform.position;
    temp_var_2.y = temp_y_1;
    transform.position = temp_var_2;



    // Back to running right after the one-frame reset.
    FlayLadyFlag2 = 0;
}
else//если любое другое число то гусиня умерает и отправляется н начало игрового поля
{
if(FlayLadyFlag2 == 2)
{

// Run and armour objects move to z 2; push, dead and say objects move to z -1 and -2.
int temp_z_1 = 2;
    Vector3 temp_var_3 = FlayLadyRunAnim2.transform.position;
    temp_var_3.z = temp_z_1;
    FlayLadyRunAnim2.transform.position = temp_var_3;
    int temp_z_2 = 2;
    Vector3 temp_var_4 = FlayLadyPancir2.transform.position;
    temp_var_4.z = temp_z_2;
    FlayLadyPancir2.transform.position = temp_var_4;
    int temp_z_3 = -1;
    Vector3 temp_var_5 = FlayLadyPush2.transform.position;
    temp_var_5.z = temp_z_3;
    FlayLadyPush2.transform.position = temp_var_5;
    int temp_z_4 = -2;
    Vector3 temp_var_6 = FlayLadyDead2.transform.position;
    temp_var_6.z = temp_z_4;
    FlayLadyDead2.transform.position = temp_var_6;
    int temp_z_5 = -1;
    Vector3 temp_var_7 = FlayLadySay2.transform.position;
    temp_var_7.z = temp_z_5;
    FlayLadySay2.transform.position = temp_var_7;

// Counts frames, not seconds: at 30 frames per second, 150 frames take 5 seconds.
FlayLadyDeadFlag2++;
if(FlayLadyDeadFlag2 >= 150)
{

// Puts the run-pose depths back. Position stays where the hit happened.
int temp_z_6 = -1;
    Vector3 temp_var_8 = FlayLadyRunAnim2.transform.position;
    temp_var_8.z = temp_z_6;
    FlayLadyRunAnim2.transform.position = temp_var_8;
    float temp_z_7 = -1.5f;
    Vector3 temp_var_9 = FlayLadyPancir2.transform.position;
    temp_var_9.z = temp_z_7;
    FlayLadyPancir2.transform.position = temp_var_9;
    int temp_z_8 = 1;
    Vector3 temp_var_10 = FlayLadyPush2.transform.position;
    temp_var_10.z = temp_z_8;
    FlayLadyPush2.transform.position = temp_var_10;
    int temp_z_9 = 1;
    Vector3 temp_var_11 = FlayLadyDead2.transform.position;
    temp_var_11.z = temp_z_9;
    FlayLadyDead2.transform.position = temp_var_11;
    int temp_z_10 = 1;
    Vector3 temp_var_12 = FlayLadySay2.transform.position;
    temp_var_12.z = temp_z_10;
    FlayLadySay2.transform.position = temp_var_12;

FlayLadyDeadFlag2 = 0;
FlayLadyFlag2 = 0;
}

}
}
}


if (Input.touchCount > 0)
    {
        for(int i=0;i<Input.touchCount;i++)
        {
                // Each touch that starts this frame casts its own ray.
                if( Input.GetTouch(i).phase == TouchPhase.Began)
                {
   Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position);
            RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
               // A hit counts when the collider's name equals this object's name.
               if(hit.collider != null && hit.collider.name==this.name)//если этот обьект
                {
                // The death sound spawns only when EffectSound is 1.
                if(PlayerPrefs.GetInt("EffectSound") == 1)
                {
                       Instantiate (SoundFlayLadyDead2,
                                                                                transform.position,
                                                                                transform.rotation);
                    }
FlayLadyFlag2 = 2;
                   }
}
        }
    }
 
}
void OnTriggerEnter2D(Collider2D coll)
{
if(coll.gameObject.name == "FlayLadyFinish2")
{
FlayLadyFlag2 = 1;
}
if(coll.gameObject.name == "Bol")
{
// Uses the Bol reference cached in Start.
BolMesenger2.SendMessage("AntBol", 2);
}
}
}
