/*
 * Caches this object's Animator in Start and sets its integer "YelloStay"; the two parameterless
 * methods pass 1 or 0.
 */
using UnityEngine;

[System.Serializable]
public class PETYello : MonoBehaviour {
    public Animator Ya;
    public virtual void Start() => Ya = (Animator)GetComponent("Animator");
    public virtual void Update() {
    }
    /// <summary>
    /// Values other than 0, 1 and 4 leave the parameter unchanged; Start must run first or Ya is
    /// null.
    /// </summary>
    public virtual void SetStay(int Data) {
        if (Data == 0) Ya.SetInteger("YelloStay", 0);
        if (Data == 1) Ya.SetInteger("YelloStay", 1);
        if (Data == 4) Ya.SetInteger("YelloStay", 4);
    }
    public virtual void YelloZerroStar() => SetStay(1);
    public virtual void YelloZerroStar2() => SetStay(0);
}
