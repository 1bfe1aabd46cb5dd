/*
 * Drives a pair of touch-controlled rings. At start it spawns a hand copy. A touch that begins on
 * this object or on LeftRingDummy enlarges and lowers the matching ring. Dragging on either handle
 * moves that side's handle, rope, ring and dummy together, and any touch ending shrinks the grown
 * rings back. RightFlag and LeftFlag record which ring is grabbed, and the first grab destroys the
 * hand copy once. This object serves as the right-side handle and is matched by comparing the hit
 * collider's name with its own name.
 */
using UnityEngine;

public class AllRings : MonoBehaviour
{
    public GameObject LeftRingDummy;
    public int ObusenieFlag;
    public GameObject HandAn;
    /// <summary>
    /// Converts touch deltaPosition (screen pixels since the last frame) into world units. At the
    /// default 0.02, a 10-pixel upward drag moves the handle 0.2 units.
    /// </summary>
    public float speedR = 0.02f;
    public GameObject ThisRope;
    public GameObject LeftRope;
    public GameObject ThisDummy;
    public GameObject LeftDummy;
    public GameObject RingRight;
    public GameObject RingLeft;
    /// <summary>
    /// Added to both ring scales on grab and removed on release. The left ring's x component
    /// changes by -ScaleFloat instead, the opposite sign of the right ring.
    /// </summary>
    public float ScaleFloat = 0.5f;
    /// <summary>
    /// 1 while the right ring is grabbed (enlarged and lowered), otherwise 0. It keeps a second
    /// Began touch from growing the ring twice.
    /// </summary>
    public int RightFlag;
    public int LeftFlag;
    
    void Start () 
    {
    GameObject Handry;
    // The copy is named HandAnR so that Update can find it again by name. Its z is forced to -12
    // regardless of this object's depth.
    Handry = (GameObject)Instantiate(HandAn, transform.position ,transform.rotation);
    Handry.name = "HandAnR";
    Vector3 handryPosition = Handry.transform.position;
    handryPosition.z = -12;
    Handry.transform.position = handryPosition;
    }

    void Update () 
    {
    if (RightFlag == 1 || LeftFlag == 1)
    {
    // The first time either ring is grabbed, the hand copy is removed. ObusenieFlag then stays 1,
    // so later grabs never search for it again.
    if (ObusenieFlag == 0)
    {
    ObusenieFlag = 1;
    GameObject HandryDestroy;
    HandryDestroy = GameObject.Find("HandAnR");
    Destroy (HandryDestroy);
    }
    }
    if (Input.touchCount > 0) 
    	              {
    	              	int i = 0;
    				    // Each touch is handled on its own, so two fingers can hold both rings at
    				    // once.
    				    for (i = 0; i < Input.touchCount; i++) 
    				    {
    				        if (Input.GetTouch(i).phase == TouchPhase.Began) 
    				        {
    				            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
    				           
                if (Physics2D.Raycast(ray.origin, ray.direction).collider != null)
                            	{
                             	if(Physics2D.Raycast(ray.origin, ray.direction).collider.name == name && RightFlag == 0)
                             	{
                             	// The grab grows the ring by ScaleFloat and drops it 0.2 units.
                             	// The Ended branch reverses both exactly, so the two must stay
                             	// paired.
                             	RingRight.transform.localScale = RingRight.transform.localScale + new Vector3(ScaleFloat,ScaleFloat,0);
                             	RingRight.transform.Translate(0,-0.2f,0);
                             	RightFlag = 1;
                                }
                                if(Physics2D.Raycast(ray.origin, ray.direction).collider.name == LeftRingDummy.name && LeftFlag == 0)
                             	{
                             	RingLeft.transform.localScale = RingLeft.transform.localScale + new Vector3(-ScaleFloat,ScaleFloat,0);
                             	RingLeft.transform.Translate(0,-0.2f,0);
                             	LeftFlag = 1;
                                }
                            	}
                               
    				        }
    				         if (Input.GetTouch(i).phase == TouchPhase.Moved) 
    				        {
    				            Ray rayS = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
    				            Vector2 delta = Input.GetTouch(i).deltaPosition;
                if (Physics2D.Raycast(rayS.origin, rayS.direction).collider != null)
                            	{
                             	if(Physics2D.Raycast(rayS.origin, rayS.direction).collider.name == name)
                             	{
                             	// Upward motion is allowed only while the handle is at or below y
                             	// = 1.55, and downward deltas always pass. The test uses the
                             	// position before this frame's move, so one frame can carry the
                             	// handle slightly past 1.55.
                             	if(transform.position.y <= 1.55f || delta.y <= 0)
                             	{
                             	transform.Translate(0,delta.y*speedR,0);
                                ThisRope.transform.Translate(0,delta.y*speedR,0);
                                RingRight.transform.Translate(0,delta.y*speedR,0);
                                // The dummy moves against the drag in y and sideways at a third of
                                // the rate. With delta.y = 10 and speedR = 0.02, the handle rises
                                // 0.2 while the dummy moves by (-0.0667, -0.2). Translate works in
                                // each object's local space.
                                ThisDummy.transform.Translate(-delta.y*speedR/3,-delta.y*speedR,0);
                                }
                            	}
                            	if(Physics2D.Raycast(rayS.origin, rayS.direction).collider.name == LeftRingDummy.name)
                             	{
                             	if(LeftRingDummy.transform.position.y <= 1.55f || delta.y <= 0)
                             	{
                             	LeftRingDummy.transform.Translate(0,delta.y*speedR,0);
                                LeftRope.transform.Translate(0,delta.y*speedR,0);
                                RingLeft.transform.Translate(0,delta.y*speedR,0);
                                // Mirror of the right side, except that the left dummy's x shifts
                                // with the drag rather than against it.
                                LeftDummy.transform.Translate(delta.y*speedR/3,-delta.y*speedR,0);
                                }
                            	}
                            	}
                               
    				        }
    				          if (Input.GetTouch(i).phase == TouchPhase.Ended) 
    				        {
    				            // No raycast is made here, so any finger ending releases both
    				            // grabbed rings, not only the one that finger touched.
    				            if (RightFlag == 1)
    				            {
                                RingRight.transform.localScale = RingRight.transform.localScale - new Vector3(ScaleFloat,ScaleFloat,0);
                                RingRight.transform.Translate(0,0.2f,0);
                                RightFlag = 0;
                                }
                                if (LeftFlag == 1)
    				            {
                                // Subtracting the same mirrored vector the grab added returns the
                                // left ring to its earlier scale.
                                RingLeft.transform.localScale = RingLeft.transform.localScale - new Vector3(-ScaleFloat,ScaleFloat,0);
                                RingLeft.transform.Translate(0,0.2f,0);
                                LeftFlag = 0;
                                }
    				        }
    				    }
    				}
    }
}
