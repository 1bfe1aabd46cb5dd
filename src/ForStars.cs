/*
 * Empty component: Start and Update do nothing.
 */
using UnityEngine;

public class ForStars : MonoBehaviour {



void  Start (){
   }
 
 
 
 
void  Update (){
    }
 
}
