/*
 * Waits for a touch on the collider named PLAYbot. It then pulls PlayActiveButton forward to z -2
 * and counts frames, loading scene 00 once 20 frames have passed.
 */
using UnityEngine;

public class FirstPLAY : MonoBehaviour
{
	
	public int FlagPLAY;
	
	public int ToPlayCount;
	
	public GameObject PlayActiveButton;
	
	void Start () 
	{
	
	}
	
	
	void Update () 
	{
	
	              if (Input.touchCount > 0) 
    	              {
    				        // Only the first touch is checked, so a press by another finger is
    				        // ignored.
    				        if (Input.GetTouch(0).phase == TouchPhase.Began) 
    				        {
    				            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                if (Physics2D.Raycast(ray.origin, ray.direction).collider != null)
                            	{
                             	if(Physics2D.Raycast(ray.origin, ray.direction).collider.name == "PLAYbot")
                             	{
                              	FlagPLAY = 1;
                                }
                            	}
                               
    				        }
    				  }
    				  
    				  // FlagPLAY is never cleared, so the countdown continues without further
    				  // touches. At 60 fps the scene loads after about a third of a second.
    				  if (FlagPLAY == 1)
    				  {
    				  Debug.Log("Меня нажали");
    				   Vector3 buttonPosition = PlayActiveButton.transform.position;
    				   buttonPosition.z = -2;
    				   PlayActiveButton.transform.position = buttonPosition;
    				   ToPlayCount++;
    				   if (ToPlayCount>=20)
    				   {
    				   
    				   Application.LoadLevel("00");
    				   }
    				  }
	}
}
