/*
 * Holds state shared across scenes: the first instance becomes the static S and survives scene
 * loads, so ore, money, lives, oil, water and the stored planet landing positions carry between
 * scenes. Other scripts change these values through the add and minus methods and read health as a
 * weighted sum.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

    public static GameController S;

    public int numberOre = 3;

    public int money = 200;

    public int numberLives = 5;

    public int energy = 1000;

    public float oil;

    public float water;

    public bool fromPlanet;

    public Vector3 enterPosition = Vector3.zero;

    public Vector3 planetCenter = Vector3.zero;

    void Awake()
    {
        if(S == null){
            S = this;
            DontDestroyOnLoad(gameObject);
                
        }
        else
        {
            // A later copy is removed at once, so the carried-over values are not replaced by its
            // defaults.
            DestroyImmediate(gameObject);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void addNumberOre()
    {
        numberOre++;
    }

    public void minusNumberOre()
    {
        numberOre--;
    }

    public void addMoney()
    {
        money++;
    }
    public void addMoney(int diff)
    {
        money+=diff;
    }
    public void minusMoney()
    {
        money--;
    }
    public void minusMoney(int diff)
    {
        money-=diff;
    }

    public void addOil(float diff)
    {
        oil += diff;
    }

    public void minusOil(float diff)
    {
        oil -= diff;
    }

    public void addWater(float diff)
    {
        water += diff;
    }

    public void minusWater(float diff)
    {
        water -= diff;
    }

    public void addNumberLives()
    {
        numberLives++;
    }

    public void minusNumberLives()
    {
        numberLives--;
    }

    public void setPosition(Vector3 pos)
    {
        // The stored value has the same components as pos.
        enterPosition = pos.x*Vector3.right + pos.y*Vector3.up + pos.z*Vector3.forward;
    }

    public void setPlanetPosition(Vector3 pos)
    {
        planetCenter = pos.x*Vector3.right + pos.y*Vector3.up + pos.z*Vector3.forward;
    }

    /// <summary>
    /// With the defaults (water 0, oil 0, energy 1000) this gives 1000; each oil pickup adds 500
    /// and each water pickup adds 125.
    /// </summary>
    public int calculateHealth()
    {
        //Multiply oils with weight
        return (int)(water*125 + oil*500 + energy);
    }
}
