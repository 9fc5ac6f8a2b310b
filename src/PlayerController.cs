/*
 * Ship controller and static singleton. While the ship is not landed, Update steers it relative to
 * its recent average horizontal heading, caps its speed and mirrors its position onto the sibling
 * minimap marker. After a planet visit it first moves the ship back out from the planet. Cheat
 * keys run whether the ship is landed or not.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour {

    public const float ACCELERATECONST = 0.6f;

    public const float SPEEDLIMIT = 100f;

    public Rigidbody rigid;
    
    public float horizontalForceConst;
    public float verticalForceConst;

    public float horizontalSpeed = 3f;

    public float verticalSpeed = 3f;
    //This is the Rising speed, when Player control the up successfully.
    public float riseSpeed = 100f;
    //This is the falling speed
    public float fallForce= 50f;

    //L/R for 90.
    public Quaternion TURNLEFT= Quaternion.Euler(0,-90,0);
    /// <summary>
    /// Rotating the averaged velocity by these yaws gives the side directions. They keep the
    /// average's length, so they are not unit vectors.
    /// </summary>
    public Quaternion TURNRIGHT= Quaternion.Euler(0,90,0);

    public static PlayerController S;

    /// <summary>
    /// While true, Update skips steering and the planet reposition; the landing and destination
    /// triggers set it.
    /// </summary>
    public bool land;
    public Vector3 velHist;

    private Vector3[] historyData;

    private int num;
    void Awake()
    {
        S = this;
        rigid = gameObject.GetComponent<Rigidbody>();
    }

	// Use this for initialization
	void Start () 
    {
        // This holds about 0.2 s of frames; at 0.02 s per frame it is 10 samples.
        num= Mathf.Max(1, (int)(0.2f / Time.deltaTime));
        historyData = new Vector3[num];
        for (int i = 0; i < num; i++)
        {
            historyData[i] = Vector3.zero;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (!land)
        {
            if (GameController.S.fromPlanet)
            {
                Debug.Log("YES used the position!!!");
                // The reposition runs once, on the first frame the ship is not landed, because the
                // flag is cleared right after it.
                loadFromPlanet();
                GameController.S.fromPlanet = false;
            }
            Playercontrol_2();
        }
        CheatDestination();
        CheatPlanet();
        CheatEnemy1();
        CheatEnemy2();

        CheatReloadLevel1();
	}

    /// <summary>
    /// Moves the transform directly by raw input. Its vertical step is 2*jump - fallForce, so with
    /// the default fallForce and no jump the ship drops 50 units per call.
    /// </summary>
    public void Playercontrol_1()
    {
        Vector3 position = gameObject.transform.position;
        float horizontal = Input.GetAxisRaw("Horizontal");
        float vertical = Input.GetAxisRaw("Vertical");
        float jump = Input.GetAxisRaw("Jump");
        Vector3 horizontalVelocity = horizontal * Vector3.right;
        Vector3 verticalVelocity = vertical * Vector3.forward;
        Vector3 jumpVelocity = jump * Vector3.up;
        Vector3 fallVelocity = (-fallForce + jump) * Vector3.up;

        if (Input.GetKey(KeyCode.LeftShift))
        {
            rigid.velocity = Vector3.zero;
        }
        else if(!land)
        {
            position += horizontalVelocity + verticalVelocity + jumpVelocity + fallVelocity;
            gameObject.transform.position = position;

            //set the minimap location.
            transform.parent.FindChild("PositionPlayer").transform.position = new Vector3(position.x, 0.0f, position.z);
        }
    }

    public void Playercontrol_2()
    {

        Vector3 position = gameObject.transform.position;
        Vector3 velocity = rigid.velocity;

        
        // The oldest sample leaves index 0 and the newest goes at num - 1; Y is zeroed, so
        // climbing never changes the heading.
        for (int i = 0; i < num-1; i++)
        {
            historyData[i] = historyData[i + 1];
        }
        historyData [num - 1] = new Vector3(velocity.x, 0, velocity.z);

        float horizontal = Input.GetAxisRaw("Horizontal");
        float vertical = Input.GetAxisRaw("Vertical");
        float jump = Input.GetAxisRaw("Jump");



        velHist = Vector3.zero;
        for (int i = 0; i < num; i++)
        {
            velHist += historyData[i];
        }
        if (velHist != Vector3.zero)
        {
            velHist /= num;
        }


        
        float reduceVel = Mathf.Abs(velHist.magnitude);
        Vector3 Forward;
        Vector3 Back;

        Vector3 Left;
        Vector3 Right;

        float acceleration;
        if (velHist != Vector3.zero)
        {
            Forward = velHist / reduceVel;
            Back = -velHist / reduceVel;

            Left = TURNLEFT * velHist;
            Right = TURNRIGHT * velHist;

            // Forward thrust shrinks as average speed grows: at average speed 6 the impulse is 0.1
            // per full input, and below speed 1 it exceeds 0.6.
            acceleration = ACCELERATECONST / reduceVel;
        }
        else
        {
            // With zero average motion it falls back to world axes and the full constant, which
            // avoids dividing by zero.
            Forward = Vector3.forward;
            Back = Vector3.back;

            Left = Vector3.left;
            Right = Vector3.right;

            acceleration = ACCELERATECONST;
        }

        if (vertical> 0)
        {
            rigid.AddForce(Forward * acceleration * vertical,ForceMode.Impulse);
        }
        else if(vertical<0)
        {
            // Reverse thrust uses the unscaled constant, so it does not weaken with speed.
            rigid.AddForce(Back * ACCELERATECONST * -vertical, ForceMode.Impulse);
        }

        if (horizontal < 0)
        {
            // Left and Right are not normalized, so the sideways push grows with average speed; at
            // speed 10 with horizontalForceConst 0.5 it adds 5 per frame at full input.
            velocity += Left * horizontalForceConst*(-horizontal);
        }
        else if(horizontal>0)
        {
            velocity += Right * horizontalForceConst * horizontal;
        }

        
        rigid.velocity = velocity;
        // The cap keeps the direction; a velocity of length 150 becomes length 100.
        if (Mathf.Abs(velocity.magnitude) > SPEEDLIMIT)
        {
            rigid.velocity = (velocity / Mathf.Abs(velocity.magnitude)) * SPEEDLIMIT;
        }
        // Height changes only while A or S is held, moving the transform by the Jump axis value
        // rather than through physics.
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S))
        {
            position += jump * Vector3.up;
        }
        gameObject.transform.position = position;
        //set the minimap location.
        transform.parent.FindChild("PositionPlayer").transform.position = new Vector3(position.x, 0.0f, position.z);
    }


    /// <summary>
    /// Puts the ship on the ray from the planet centre through the stored entry point, at 1.3 times
    /// the entry distance; centre (0,0,600) and entry (0,0,580) give (0,0,574).
    /// </summary>
    public void loadFromPlanet()
    {
        Vector3 back = (GameController.S.enterPosition - GameController.S.planetCenter);
        transform.position = GameController.S.planetCenter + back * 1.3f;
        transform.parent.FindChild("PositionPlayer").transform.position = transform.position;
    }
    
    /// <summary>
    /// F1 to F4 act every frame the key is held, moving the ship and the marker to fixed points
    /// while leaving the velocity unchanged.
    /// </summary>
    public void CheatDestination()
    {
        if(Input.GetKey(KeyCode.F1))
        {
            transform.position = new Vector3(-1,5,1597);
            transform.parent.FindChild("PositionPlayer").transform.position = transform.position;
        }
    }

    public void CheatPlanet()
    {
        if (Input.GetKey(KeyCode.F2))
        {
            transform.position = new Vector3(0, 0, 600);
            transform.parent.FindChild("PositionPlayer").transform.position = transform.position;
        }
    }

    public void CheatEnemy1()
    {
        if (Input.GetKey(KeyCode.F3))
        {
            transform.position = new Vector3(0,0,1300);
            transform.parent.FindChild("PositionPlayer").transform.position = transform.position;
        }
    }

    public void CheatEnemy2()
    {
        if (Input.GetKey(KeyCode.F4))
        {
            transform.position = new Vector3(0, 0, 1250);
            transform.parent.FindChild("PositionPlayer").transform.position = transform.position;
        }
    }

    public void CheatReloadLevel1()
    {
        if (Input.GetKey(KeyCode.Alpha1))
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("_Intro_Scene");
        }
    }
}
