// The start, in the engine's place: dotnet run --project example -- LEVEL [SCROLL...]
using System;
using System.Linq;
using UnityEngine;

// LEVEL is required: with no arguments args[0] throws, and text that is not an integer makes
// int.Parse throw.
GameManager.level_no = int.Parse(args[0]);

var starts = new Transform[4];
for (int i = 0; i < starts.Length; i++)
{
    // Start i sits at x = 100·i facing yaw 30·i, so start 2 is at (200, 0, 10) facing 60.
    starts[i] = new GameObject().transform;
    starts[i].position = new Vector3(100f * i, 0f, 10f);
    starts[i].rotation = Quaternion.Euler(0f, 30f * i, 0f);
}

var tank = new GameObject("weapon_controller");
var weapons = tank.AddComponent<WeaponController>();
weapons.WeaponLists = new GameObject[3];
tank.AddComponent<TankHUD>();
var cabin = new GameObject().AddComponent<heli_caban_starter>();
cabin.mission_start_transform = starts;
var player = new GameObject().AddComponent<player_stating_looking>();
player.mission_start_transform = starts;
var turret = new GameObject().AddComponent<play_Rotate_animation>();
turret.target_euler_angle = new Vector3(0f, 90f, 0f);

// The first frame runs Awake, OnEnable and Start on every component added above, then Update and
// OnGUI.
Engine.PlayFrame(0.1f);
Console.WriteLine($"tank facing {tank.transform.localRotation.eulerAngles}, cabin at {cabin.transform.position} facing {cabin.transform.rotation.eulerAngles}, player at {player.transform.position}");

foreach (var scroll in args.Skip(1))
{
    Input.SetAxis("Mouse ScrollWheel", float.Parse(scroll));
    Engine.PlayFrame(0.1f);
    Console.WriteLine($"scroll {scroll}: weapon {weapons.CurrentWeapon}");
}
// Reset, so the frames below see no scrolling; otherwise the last value would be read again each
// frame.
Input.SetAxis("Mouse ScrollWheel", 0f);

do
{
    Engine.PlayFrame(0.1f);
    Console.WriteLine($"turret at {turret.transform.localEulerAngles}, weapons locked: {weapons.play_anim}");
}
while (weapons.play_anim);
