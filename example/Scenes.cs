// The engine's part: the code that makes each scene's objects, laid out as the scripts look
// them up. Engine scene files are not written.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // Engine.Load runs the matching action after removing every object whose root was not
        // kept; _Landing, _Loading and _Temp_Win are each a single object carrying one script.
        Engine.Scenes["_Intro_Scene"] = Space;
        Engine.Scenes["_Landing"] = () => Make("Landing").AddComponent<FinallyLanding>();
        Engine.Scenes["_Intro_Scene_OnPlanet"] = Planet;
        Engine.Scenes["_Loading"] = () => Make("Loading").AddComponent<LoadSpace>();
        Engine.Scenes["_Temp_Win"] = () => Make("Win").AddComponent<ReloadFromWin>();
    }

    private static void Space()
    {
        Make("GameController").AddComponent<GameController>();
        // Ship and PositionPlayer both start as children of Player at the origin, so moving
        // Player's transform shifts both of them.
        GameObject player = Make("Player");
        GameObject ship = Make("Ship", Vector3.zero, player);
        ship.tag = "Player";
        ship.AddComponent<Rigidbody>();
        Sphere(ship, 1, false);
        // Set as the inspector would: the script leaves it at 0.
        ship.AddComponent<PlayerController>().horizontalForceConst = 0.05f;
        Make("PositionPlayer", Vector3.zero, player);
        Make("Main Camera", new Vector3(0, 4, -10)).AddComponent<CameraController>();
        Make("Minimap Camera", new Vector3(0, 100, 0)).AddComponent<MinimapCameraController>();
        Hud<DisplayInLevel>("LifeNum", "Money", "OreNum", "Health");
        Sphere(Make("Diamond", new Vector3(0, 0, 20)), 1, true).gameObject.AddComponent<Diamonds>();
        // The F2 point (0, 0, 600) lies inside the planet, off its centre.
        Sphere(Make("Planet", new Vector3(0, 0, 650)), 60, true).gameObject.AddComponent<LandOnPlanet>();
        // GameObject.Find returns the first match in creation order, so among this scene's objects
        // a lookup of "Asteroid" gets this one at z = 1300, the point the F3 key sends the ship to
        // in the tests.
        Asteroid(new Vector3(0, 0, 1300));
        Asteroid(new Vector3(0, 0, 1250));
        // Destination and Pad share x and z, so the trigger sphere's centre sits 6 units above the
        // solid pad's centre.
        Sphere(Make("Destination", new Vector3(-1, 5, 1597)), 3, true).gameObject.AddComponent<DestinationTrigger>();
        Sphere(Make("Pad", new Vector3(-1, -1, 1597)), 2, false).gameObject.AddComponent<DestinationCollision>();
    }

    private static void Planet()
    {
        // The HUD's text child named Timer is made before the object on the next line, so
        // GameObject.Find("Timer") returns the text, not the object holding TimerOnPlanet.
        Hud<DisplayInLevelOnPlanet>("LifeNum", "Money", "OreNum", "Health", "Timer");
        Make("Timer").AddComponent<TimerOnPlanet>();
        GameObject walker = Make("Walker");
        walker.tag = "Player";
        walker.AddComponent<Rigidbody>();
        Sphere(walker, 1, false);
        walker.AddComponent<Walker>();
        Sphere(Make("Ore", new Vector3(0, 0, 10)), 1, true).gameObject.AddComponent<OreReward>();
        Sphere(Make("Water", new Vector3(0, 0, 20)), 1, true).gameObject.AddComponent<WaterReward>();
        Sphere(Make("Oil", new Vector3(0, 0, 30)), 1, true).gameObject.AddComponent<OilReward>();
        // At Walker's 10 units per second and 60 frames per second, holding W covers one unit
        // every 6 frames, so z = 50 is 300 frames of W from the start.
        Sphere(Make("Launch Pad", new Vector3(0, 0, 50)), 2, true).gameObject.AddComponent<LaunchBack>();
    }

    /// <summary>
    /// All parts share one point; the script is added last because AddComponent runs Awake at once,
    /// so when Awake runs, the Original child and the four Fragment rigidbodies already exist.
    /// </summary>
    private static void Asteroid(Vector3 position)
    {
        GameObject asteroid = Make("Asteroid", position);
        Sphere(asteroid, 10, false);
        Make("Original", position, asteroid);
        for (int i = 0; i < 4; i++)
        {
            Make("Fragment", position, asteroid).AddComponent<Rigidbody>();
        }
        asteroid.AddComponent<Asteriod>();
    }

    /// <summary>
    /// Texts are made in the given order before T is added, so they exist when T's Awake runs;
    /// Program.Play lists texts in creation order, which gives "LifeNum=... Money=... OreNum=...
    /// Health=..." in that order.
    /// </summary>
    private static void Hud<T>(params string[] names) where T : Component, new()
    {
        GameObject hud = Make("HUD");
        foreach (string name in names)
        {
            Make(name, Vector3.zero, hud).AddComponent<Text>();
        }
        hud.AddComponent<T>();
    }

    /// <summary>
    /// Position is set before the parent, and the stub's parent setter keeps the world position, so
    /// the given position is a world point even for a child.
    /// </summary>
    private static GameObject Make(string name, Vector3 position = default, GameObject parent = null)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = position;
        obj.transform.parent = parent?.transform;
        return obj;
    }

    /// <summary>
    /// Returns the collider so a caller can chain .gameObject and add a script in one expression.
    /// </summary>
    private static Collider Sphere(GameObject obj, float radius, bool isTrigger)
    {
        Collider collider = obj.AddComponent<Collider>();
        collider.radius = radius;
        collider.isTrigger = isTrigger;
        return collider;
    }
}

// Stands for the engine's own character controller on the planet: W, A, S and D walk.
public class Walker : MonoBehaviour
{
    void Update()
    {
        // Each axis is -1, 0 or 1 and the sum is not normalised: W alone gives (0, 0, 10), while W
        // with D gives (10, 0, 10), about 14.1 units per second.
        GetComponent<Rigidbody>().velocity = new Vector3(Input.GetAxisRaw("Horizontal"), 0, Input.GetAxisRaw("Vertical")) * 10;
    }
}
