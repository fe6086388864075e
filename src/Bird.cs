using UnityEngine;

public class Bird : MonoBehaviour {
	
	public float flap;
	
	public float gravity;
	
	public Transform sprite;
	public static bool dead;
	
	public Transform scoreLabel;
    public static int score;
 	private UILabel scoreText;

	public static bool gameOn=false;
	/// <summary>
	/// Static state survives LoadLevel, so it must be reset here or a reloaded scene starts dead
	/// with the old score.
	/// </summary>
	void Awake () {
        gameOn=false;
        dead=false;
        score=0;
        scoreText = scoreLabel.GetComponent<UILabel>();
	
	}
	void Start () {
		sprite=transform.FindChild("sprite");
	}
	
	// Update is called once per frame
	void Update () {
		//if a tap is detected
		if(Input2.IsMouseLeftDownOrTapBegan())
		{
			gameOn = true;
			//apply flap force
			rigidbody2D.AddForce(Vector2.up*flap*100);
		}


        scoreText.text="SCORE: "+score;

        if(gameOn)
        {
            scoreLabel.gameObject.SetActive(true);
        }
        
    }
	void FixedUpdate()
	{
		if(gameOn==true)
		{
			//apply gravity
			rigidbody2D.AddForce(Vector2.up*-gravity);
			// Caps speed in any direction at flap, so gravity and repeated taps cannot build
			// unbounded speed.
			if(rigidbody2D.velocity.magnitude>flap)
            {
				rigidbody2D.velocity=rigidbody2D.velocity.normalized*flap;
            }
			
            //if the bird is not dead, rotate it
			if(dead==false)
			{
				//if it crashes into the floor, stop moving
				if(transform.position.y<-2.9f)
				{
					// Only downward motion is cancelled at the floor, so a flap can still lift the
					// bird off it.
					if(Mathf.Sign(rigidbody2D.velocity.y)==-1)
					{
						rigidbody2D.velocity=Vector2.zero;
					}
				}
				//orient the bird to match the velocity
				float turnDir=Vector2.Angle(Vector2.up*-1,rigidbody2D.velocity+Vector2.right*5);
				turnDir=turnDir-90;
				sprite.transform.rotation=Quaternion.Euler(new Vector3(0,0,turnDir));
			}
		}


		//if it crashes into the back of a tube, apply an upwards flap and set it to dead
		if(rigidbody2D.velocity.x<0 || transform.position.x<-1.25f)
		{
			if(dead==false)
			{
				dead=true;
				Debug.Log("D!");
				// Unfreezing rotation and pushing off-centre makes the body tumble as it falls.
				rigidbody2D.fixedAngle=false;
				rigidbody2D.velocity=Vector2.zero;
                rigidbody2D.AddForceAtPosition(Vector2.up*flap*20,new Vector2(0.2f,0));
           
			}
		}
		
	}



}
