/*
 * In Awake, moves this object to the world position of one of four mission start points, using
 * ten-level bands: up to 10, up to 20, up to 30, then above 30.
 */
using UnityEngine;

    public class player_stating_looking : MonoBehaviour
{
    private int level_no;
    public Transform[] mission_start_transform;

    void Awake()
    {
        level_no = GameManager.level_no;

        if (level_no <= 10)
        {
            transform.position = mission_start_transform[0].position;
        }
        else if (level_no <= 20)
        {
            transform.position = mission_start_transform[1].position;
        }
        else if (level_no <= 30)
        {
            transform.position = mission_start_transform[2].position;
        }
        else
        {
            transform.position = mission_start_transform[3].position;
        }
    }
}
