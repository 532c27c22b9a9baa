/*
 * Plays a one-time intro turn each time the object is enabled, either by cross-fading a start_anim
 * clip or, with no Animation set, by stepping local Euler angles from start_angle toward
 * target_euler_angle. The WeaponController's play_anim flag is set while the turn runs and cleared
 * when it ends.
 */
using UnityEngine;

public class play_Rotate_animation : MonoBehaviour
{
    private bool play_anim;
    private WeaponController weapon_controller;
    // Kept here: the engine reads angles back within 0-360.
    private Vector3 current_angle;

    public Vector3 target_euler_angle;

    public Vector3 start_angle = Vector3.zero;
    public Animation anim;
    void OnEnable()
    {
        play_anim = true;
        // Needs an object tagged weapon_controller that carries a WeaponController; it is looked
        // up again on every enable.
        weapon_controller = GameObject.FindGameObjectWithTag("weapon_controller").GetComponent<WeaponController>();

        weapon_controller.play_anim = true;
        if (anim != null)
        {
            anim.CrossFade("start_anim", 0.01f);
        }
        else
        {
            transform.localEulerAngles = current_angle = start_angle;
        }
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (play_anim)
        {
            if (anim == null)
            {


                // Within 5 units of the target the rotation snaps to it and stops; from 0 to 90 at
                // 100 units per second that takes about 0.85 s.
                if (current_angle != target_euler_angle && Vector3.Distance(current_angle, target_euler_angle) > 5f)
                {
                    transform.localEulerAngles = current_angle = Vector3.MoveTowards(current_angle, target_euler_angle, 100 * Time.deltaTime);
                }
                else
                {
                    transform.localEulerAngles = target_euler_angle;
                    play_anim = false;
                    weapon_controller.play_anim = false;
                }
            }
            else
            {
                // Finishes once the clip is no longer playing.
                if (!anim.IsPlaying("start_anim"))
                {

                    play_anim = false;
                    weapon_controller.play_anim = false;
                }
            }
        }
    }
}
