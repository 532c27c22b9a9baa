/*
 * Sets the object's yaw once from the current level number, then lets the mouse wheel cycle the
 * weapon controller's current index, wrapping at both ends, and caches that index each frame.
 */
using UnityEngine;

public class TankHUD : MonoBehaviour {
    int currentWeapon;
    private WeaponController weaponManager;
    int level_no;


    void Start() {
        weaponManager = GetComponent<WeaponController>();
        // Levels up to 20 keep zero rotation, levels 21 to 30 get 257.87 degrees of yaw, and all
        // higher levels get 269.17; for example, level 25 gets 257.87.
        level_no = GameManager.level_no;

           if (level_no <= 10) {

               transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
           } else if (level_no <= 20) {

               transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
           } else if (level_no <= 30) {
               transform.localRotation = Quaternion.Euler(0f, 257.87f, 0f);
           }
           else
           {
               print("mission 4");
               transform.localRotation = Quaternion.Euler(0f, 269.17f, 0f);

           }

    }

    void Update() {
        // Without a WeaponController on this object, wheel input is ignored.
        if (!weaponManager) return;

        if (Input.GetAxis("Mouse ScrollWheel") < 0) {
            weaponManager.CurrentWeapon--;
            // Stepping down from index 0 wraps to the last weapon: with three weapons, it goes to
            // 2.
            if (weaponManager.CurrentWeapon < 0)
                weaponManager.CurrentWeapon = weaponManager.WeaponLists.Length - 1;
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0) {
            weaponManager.CurrentWeapon++;
            if (weaponManager.CurrentWeapon >= weaponManager.WeaponLists.Length)
                weaponManager.CurrentWeapon = 0;
        }

        // Cached so that OnGUI can read the index.
        currentWeapon = weaponManager.CurrentWeapon;
    }

    void OnGUI() {
        if (!weaponManager || currentWeapon > weaponManager.WeaponLists.Length)
            return;
    }
}
