using UnityEngine;

public class WeaponController : MonoBehaviour
{
    public int CurrentWeapon;
    public GameObject[] WeaponLists;

    // True while the intro turn or animation plays: the weapons are locked.
    public bool play_anim;
}
