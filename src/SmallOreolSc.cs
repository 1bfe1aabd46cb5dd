/*
 * Caches the Animator in Start. SmallOreolSc sets the integer "IsOreol" to 1, and IsOreol sets the
 * flag and then destroys the whole object.
 */
using UnityEngine;

[System.Serializable]
public class SmallOreolSc : MonoBehaviour {
    public int SmallOreolIs;
    public Animator SmallaOreol;
    public virtual void Start() => SmallaOreol = (Animator)gameObject.GetComponent("Animator");
    public virtual void Update() {
    }
    public virtual void IsOreol() {
        SmallOreolIs = 1;
        Destroy(gameObject);
    }
    public virtual void SmallOreolStart() => SmallaOreol.SetInteger("IsOreol", 1);
}
