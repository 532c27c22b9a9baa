/*
 * Runs the game scripts through the stub engine. Each test builds a small scene, sets
 * GameManager.level_no, component fields or the scroll axis, plays frames with Engine.PlayFrame,
 * and then checks transforms and WeaponController state. The constructor empties the static scene
 * before every test. Starts and Tank build the fixtures several tests share. Inside a test, values
 * are set before the PlayFrame whose callbacks are meant to see them.
 */
using UnityEngine;
using Xunit;

// One class: no two tests share the scene at once.
public class ScriptTests
{
    public ScriptTests()
    {
        // Scene, loaded components and axes are static, so without this, objects from an earlier
        // test would still get Update calls and tag lookups.
        Engine.Clear();
    }

    static Transform[] Starts()
    {
        var starts = new Transform[4];
        for (int i = 0; i < starts.Length; i++)
        {
            starts[i] = new GameObject().transform;
            // Start i is at x = i + 1 with yaw i + 1, so starts[1] is at (2, 0, 0) facing 2.
            starts[i].position = new Vector3(i + 1f, 0f, 0f);
            starts[i].rotation = Quaternion.Euler(0f, i + 1f, 0f);
        }
        return starts;
    }

    static WeaponController Tank()
    {
        var weapons = new GameObject("weapon_controller").AddComponent<WeaponController>();
        weapons.WeaponLists = new GameObject[3];
        weapons.gameObject.AddComponent<TankHUD>();
        return weapons;
    }

    [Theory]
    [InlineData(10, 0f)]
    [InlineData(20, 0f)]
    [InlineData(30, 257.87f)]
    [InlineData(31, 269.17f)]
    public void TankFacesItsLevelsMission(int level, float yaw)
    {
        GameManager.level_no = level;
        var tank = Tank();
        Engine.PlayFrame(0.1f);
        Assert.Equal(new Vector3(0f, yaw, 0f), tank.transform.localRotation.eulerAngles);
    }

    [Fact]
    public void ScrollWheelCyclesTheWeaponsAndWrapsAtBothEnds()
    {
        var weapons = Tank();
        new GameObject().AddComponent<TankHUD>();
        Input.SetAxis("Mouse ScrollWheel", -1f);
        Engine.PlayFrame(0.1f);
        Assert.Equal(2, weapons.CurrentWeapon);
        // The axis keeps its value between frames, so this frame still scrolls down before the two
        // frames that scroll up.
        Engine.PlayFrame(0.1f);
        Input.SetAxis("Mouse ScrollWheel", 1f);
        Engine.PlayFrame(0.1f);
        Engine.PlayFrame(0.1f);
        Assert.Equal(0, weapons.CurrentWeapon);
    }

    [Fact]
    public void CabinTakesItsLevelsStartAndMovesWhenSetAgain()
    {
        GameManager.level_no = 15;
        var cabin = new GameObject().AddComponent<heli_caban_starter>();
        var starts = cabin.mission_start_transform = Starts();
        Engine.PlayFrame(0.1f);
        Assert.Equal((starts[1].position, starts[1].rotation), (cabin.transform.position, cabin.transform.rotation));
        GameManager.level_no = 25;
        // Called directly with no frame played, so the move must happen within the call itself.
        cabin.set_position();
        Assert.Equal(starts[2].position, cabin.transform.position);
    }

    [Fact]
    public void PlayerTakesItsLevelsStartPositionAndKeepsItsRotation()
    {
        GameManager.level_no = 35;
        var player = new GameObject().AddComponent<player_stating_looking>();
        var starts = player.mission_start_transform = Starts();
        Engine.PlayFrame(0.1f);
        Assert.Equal(starts[3].position, player.transform.position);
        Assert.Equal(Vector3.zero, player.transform.rotation.eulerAngles);
    }

    [Fact]
    public void TurretTurnsAt100PerSecondOrPlaysItsAnimationWhileTheWeaponsAreLocked()
    {
        var weapons = Tank();
        var turret = new GameObject().AddComponent<play_Rotate_animation>();
        turret.target_euler_angle = new Vector3(0f, -90f, 0f);
        // Half a second at 100 degrees per second turns 50 degrees from 0 toward -90, which the
        // 0-360 wrap reads back as 310.
        Engine.PlayFrame(0.5f);
        Assert.Equal(310f, turret.transform.localEulerAngles.y, 3);
        Engine.PlayFrame(0.36f);
        Assert.True(weapons.play_anim);
        Engine.PlayFrame(0.01f);
        Assert.Equal(new Vector3(0f, 270f, 0f), turret.transform.localEulerAngles);
        Assert.False(weapons.play_anim);

        var animated = new GameObject().AddComponent<play_Rotate_animation>();
        var anim = animated.anim = animated.gameObject.AddComponent<Animation>();
        Engine.PlayFrame(0.1f);
        Assert.True(anim.IsPlaying("start_anim") && weapons.play_anim);
        anim.Stop();
        Engine.PlayFrame(0.1f);
        Assert.False(weapons.play_anim);
    }
}
