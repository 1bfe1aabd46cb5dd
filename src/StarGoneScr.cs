/*
 * Caches the Animator in Start. SetStarGoOut sets "StarGoneFlag" to 1, and StarOutDestroy destroys
 * this object.
 */
using UnityEngine;

[System.Serializable]
public class StarGoneScr : MonoBehaviour {
    public Animator StarG;
    public virtual void Start() => StarG = (Animator)gameObject.GetComponent("Animator");
    public virtual void Update() {
    }
    public virtual void StarOutDestroy() => Destroy(gameObject);
    public virtual void SetStarGoOut() => StarG.SetInteger("StarGoneFlag", 1);
}
