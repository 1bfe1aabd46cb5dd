/*
 * Caches its Animator in Start. OreolStart sets the animator's IsOreol integer to 1, and IsOreol
 * sets a flag and destroys the object.
 */
using UnityEngine;

public class OreolSc : MonoBehaviour {

public int OreolIs = 0;
public Animator aOreol;


void  Start (){
    aOreol = GetComponent("Animator") as Animator;
   }
 
 
 
 
void  Update (){
if(OreolIs == 1){
}
    }
void IsOreol()
{
OreolIs = 1;
Destroy(gameObject);
}

void OreolStart()
{
aOreol.SetInteger("IsOreol",1);
}
}
