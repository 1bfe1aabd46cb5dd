/*
 * Caches this object's Animator in Start and sets its integer "GreenStay"; the two parameterless
 * methods pass 1 or 0.
 */
using UnityEngine;

[System.Serializable]
public class PET : MonoBehaviour {
    public Animator a;
    public int Sostoyanye;
    public virtual void Start() => a = (Animator)GetComponent("Animator");
    public virtual void Update() {
    }
    /// <summary>
    /// Only 0, 1 and 4 reach the Animator; any other value is logged and ignored.
    /// </summary>
    public virtual void SetStay(int Data) {
        Debug.Log(Data);
        if (Data == 0) a.SetInteger("GreenStay", 0);
        if (Data == 1) a.SetInteger("GreenStay", 1);
        if (Data == 4) a.SetInteger("GreenStay", 4);
    }
    public virtual void ZerroStar() => SetStay(1);
    public virtual void ZerroStar2() => SetStay(0);
}
