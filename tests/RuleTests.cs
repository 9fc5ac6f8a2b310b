/*
 * Checks the rules behind the jobs: the speed clamp, the still ship's and camera's branches, the
 * timer's format and end, and triggers ignoring objects other than the player. Each test starts
 * from a fresh intro scene and uses the JobTests helpers.
 */
using UnityEngine;
using Xunit;
using static JobTests;

// The rules and branches that the jobs rest on.
public class RuleTests
{
    public RuleTests()
    {
        Scenes.Register();
        Engine.Begin("_Intro_Scene");
    }

    [Fact]
    public void SpeedIsClampedTo100InTheSameDirection()
    {
        PlayerController.S.rigid.velocity = new Vector3(0, 0, 150);
        Play("W");
        AssertNear(new Vector3(0, 0, 100), PlayerController.S.rigid.velocity);
    }

    [Fact]
    public void StillShipAndCameraUseTheirOwnBranches()
    {
        Play("F1");
        AssertNear(new Vector3(-1, 9, 1587), At("Main Camera"));

        Engine.Begin("_Intro_Scene");
        Play("W A");
        Play("");
        // After one frame of W and A and one idle frame, x is -0.05, the same value as the
        // horizontalForceConst that Scenes sets.
        AssertNear(new Vector3(-0.05f, 0, 0.6f), PlayerController.S.rigid.velocity);
    }

    [Fact]
    public void PlanetTimerShowsMinutesAndEndsTheVisit()
    {
        ToPlanet();
        TimerOnPlanet.S.Duration = 61;
        Assert.EndsWith("Timer=01:00", Play(""));
        // 61 s is 3660 frames at 1/60 s: the visit is still on the planet after 3656 frames and
        // ends within 10 more.
        Assert.StartsWith("_Intro_Scene_OnPlanet", Play("3655"));
        Assert.Equal("_Loading", Play("10"));
    }

    [Fact]
    public void NonPlayerObjectInATriggerChangesNothing()
    {
        foreach (string name in new[] { "Diamond", "Planet", "Destination" })
        {
            new GameObject("Rock").AddComponent<Collider>().transform.position = At(name);
        }
        Assert.Equal("_Intro_Scene (0.0, 0.0, 0.0) LifeNum=5 Money=200 $ OreNum=3 Health=1000", Play("2"));
        Assert.NotNull(GameObject.Find("Diamond"));
        Assert.False(PlayerController.S.land);
    }
}
