/*
 * Plays each job of the example end to end: every test starts from a fresh intro scene, holds keys
 * through Program.Play and checks the ship, named objects, the scene name or the HUD text it
 * reports. Ship, At, AssertNear and ToPlanet are shared with RuleTests, which imports them. Frame
 * counts in the asserts follow from the fixed 1/60 s frame, so changing speeds or timings in the
 * scripts changes the numbers checked here.
 */
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each job in ../shared/JOBS.md, played through the example's scenes with held keys.
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test; registering again
    /// only overwrites the same dictionary entries.
    /// </summary>
    public JobTests()
    {
        Scenes.Register();
        Engine.Begin("_Intro_Scene");
    }

    internal static string Play(string line) => Program.Play(line);

    /// <summary>
    /// Read through PlayerController.S, so it follows the new ship after a reload.
    /// </summary>
    internal static Vector3 Ship => PlayerController.S.transform.position;

    /// <summary>
    /// Find gives null for a missing or inactive object, which makes this throw.
    /// </summary>
    internal static Vector3 At(string name) => GameObject.Find(name).transform.position;

    internal static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 0.001f, $"expected {expected}, was {actual}");
    }

    internal static void ToPlanet()
    {
        Play("F2");
        // 62 frames after F2 are 1 + 59 + 2: the frame that touches the planet, the frames spent
        // in _Landing, and the last two, as TouchingThePlanetLands traces.
        Assert.StartsWith("_Intro_Scene_OnPlanet", Play("62"));
    }

    [Fact]
    public void FlyTheShip()
    {
        Play("30 W");
        Vector3 flown = Ship;
        Assert.True(flown.x == 0 && flown.z > 1, $"{flown}");
        AssertNear(new Vector3(flown.x, 0, flown.z), At("PositionPlayer"));

        float speed = PlayerController.S.rigid.velocity.z;
        Play("5 Space S");
        Assert.Equal(5, Ship.y, 3);
        Assert.True(PlayerController.S.rigid.velocity.z < speed);

        // The older direct scheme stays callable: Shift stops the ship.
        Play("LeftShift");
        // Play clears the keys only at its start, so LeftShift is still held when this method is
        // called outside a frame.
        PlayerController.S.Playercontrol_1();
        Assert.Equal(Vector3.zero, PlayerController.S.rigid.velocity);

        // A turns the moving ship left and D right, alike.
        Vector3 left = Turned("A");
        Assert.True(left.x < 0, $"{left}");
        AssertNear(new Vector3(-left.x, left.y, left.z), Turned("D"));

        // A slow first frame still leaves the ship's and the camera's histories an entry.
        Engine.Begin("_Intro_Scene");
        Engine.Frame(0.6f);
        Play("2 W");
        Assert.True(Ship.z > 0, $"{Ship}");
    }

    private static Vector3 Turned(string key)
    {
        Engine.Begin("_Intro_Scene");
        Play("30 W");
        Play("20 W " + key);
        return Ship;
    }

    [Fact]
    public void CheatKeysTeleportLandedOrNot()
    {
        Play("F1");
        AssertNear(new Vector3(-1, 5, 1597), Ship);
        Play("F4");
        Assert.True(PlayerController.S.land);
        AssertNear(new Vector3(0, 0, 1250), Ship);
        Play("F3");
        AssertNear(new Vector3(0, 0, 1300), Ship);
        Play("F2");
        AssertNear(new Vector3(0, 0, 600), Ship);
        PlayerController before = PlayerController.S;
        // Alpha1 reloads the intro, so a new ship stands at the origin.
        Assert.StartsWith("_Intro_Scene (0.0, 0.0, 0.0)", Play("Alpha1"));
        Assert.NotSame(before, PlayerController.S);
    }

    [Fact]
    public void CamerasFollowTheShip()
    {
        Play("60 W");
        Transform camera = GameObject.Find("Main Camera").transform;
        // The camera keeps height 4 and stands back by the length of its starting offset,
        // sqrt(116), about 10.77, along -z.
        AssertNear(Ship + new Vector3(0, 4, -new Vector3(0, 4, -10).magnitude), camera.position);
        Vector3 toShip = Ship - camera.position;
        AssertNear(toShip / toShip.magnitude, camera.rotation * Vector3.forward);
        Vector3 marker = At("PositionPlayer");
        AssertNear(new Vector3(marker.x, 100, marker.z), At("Minimap Camera"));
    }

    [Fact]
    public void SpaceHudShowsTheCounters()
    {
        GameController.S.water = 2;
        GameController.S.oil = 1;
        Assert.Equal("_Intro_Scene (0.0, 0.0, 0.0) LifeNum=5 Money=200 $ OreNum=3 Health=1750", Play(""));
    }

    [Fact]
    public void PickupsAddOnceAndAreGone()
    {
        Play("100 W");
        // 100 frames of W reach the Diamond at z = 20, adding 100 to the starting 200.
        Assert.Equal(300, GameController.S.money);
        ToPlanet();
        Play("200 W");
        Assert.Equal((4, 1f, 1f), (GameController.S.numberOre, GameController.S.water, GameController.S.oil));
        Assert.All(new[] { "Diamond", "Ore", "Water", "Oil" }, name => Assert.Null(GameObject.Find(name)));
    }

    [Fact]
    public void AsteroidHitCostsALifeAndReloads()
    {
        // F3 puts the ship inside the first asteroid at (0, 0, 1300); one frame later a life is
        // gone.
        Play("F3");
        Play("");
        Asteriod asteroid = GameObject.Find("Asteroid").GetComponent<Asteriod>();
        Assert.Equal(4, GameController.S.numberLives);
        Assert.False(asteroid.transform.FindChild("Original").gameObject.activeInHierarchy);
        Assert.All(asteroid.GetComponentsInChildren<Rigidbody>(), fragment => Assert.NotEqual(Vector3.zero, fragment.velocity));
        Play("178");
        AssertNear(new Vector3(0, 0, 1300), Ship);
        Play("3");
        AssertNear(Vector3.zero, Ship);
        Assert.Equal(4, GameController.S.numberLives);
    }

    [Fact]
    public void TouchingThePlanetLands()
    {
        Play("F2");
        Assert.Equal("_Landing", Play(""));
        Assert.Equal("_Landing", Play("59"));
        Assert.StartsWith("_Intro_Scene_OnPlanet", Play("2"));
    }

    [Fact]
    public void PlanetVisitCountsDownAndLaunchesBack()
    {
        ToPlanet();
        Assert.EndsWith("LifeNum=5 Money=200 $ OreNum=3 Health=1000 Timer=00:29", Play(""));
        // 300 frames of W at 10 units per second bring the walker to the launch pad at z = 50.
        Assert.Equal("_Loading", Play("300 W"));
        Play("61");
        // Beside the planet (0, 0, 650): planet + 1.3 x (entry (0, 0, 600) - planet).
        Assert.StartsWith("_Intro_Scene (0.0, 0.0, 585.0)", Play(""));
    }

    [Fact]
    public void DestinationLandsTheShipAndWins()
    {
        Play("F1");
        // One frame touching the destination lands the ship; 60 more settle it at y = 4, and 150
        // after that load _Temp_Win.
        Play("W");
        Assert.True(PlayerController.S.land);
        Play("60 W");
        AssertNear(new Vector3(-1, 4, 1597), Ship);
        Assert.Equal("_Temp_Win", Play("150"));
        Assert.StartsWith("_Intro_Scene ", Play("Alpha1"));
    }

    [Fact]
    public void GameStateCarriesAcrossScenes()
    {
        GameController state = GameController.S;
        (state.numberLives, state.money, state.numberOre, state.oil, state.water) = (2, 7, 1, 3, 4);
        Play("Alpha1");
        Assert.Same(state, GameController.S);
        // Reloading keeps the same GameController and adds no second one.
        Assert.Single(Object.FindObjectsOfType<GameController>());
        Assert.EndsWith("LifeNum=2 Money=7 $ OreNum=1 Health=3000", Play(""));
    }
}
