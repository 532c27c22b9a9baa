/*
 * Places this object at one of four mission start points chosen from the current level number,
 * once at Start and again whenever set_position is called.
 */
using UnityEngine;

public class heli_caban_starter : MonoBehaviour
{
    private int level_no;
    public Transform[] mission_start_transform;
    void Start()
    {
        set_position();
    }

    public void set_position()
    {
        level_no = GameManager.level_no;

        // Levels fall into bands of ten. Level 15 fails the first test and passes the second, so
        // it uses entry 1, and any level above 30 uses entry 3, so the array needs four entries.
        if (level_no <= 10)
        {
            transform.localPosition = mission_start_transform[0].position;
            transform.localRotation = mission_start_transform[0].rotation;
        }
        else if (level_no <= 20)
        {
            transform.localPosition = mission_start_transform[1].position;
            transform.localRotation = mission_start_transform[1].rotation;
        }
        else if (level_no <= 30)
        {
            transform.localPosition = mission_start_transform[2].position;
            transform.localRotation = mission_start_transform[2].rotation;
        }
        else
        {
            transform.localPosition = mission_start_transform[3].position;
            transform.localRotation = mission_start_transform[3].rotation;
        }
    }
}
