using UnityEngine;

public class Tube : MonoBehaviour
{

	private bool scored;
    void Start()
    {
        NewHeight();
    }
	
	void FixedUpdate()
    {
		//if the game has started
		
		if(Bird.gameOn)
		{
			//if it has stopped moving, push it to the left
			if(rigidbody2D.velocity==Vector2.zero)
			{
				rigidbody2D.AddForce(-Vector2.right*rigidbody2D.mass*100);
			}
		}
		else
		{
			// Held still on the title screen.
			rigidbody2D.velocity=Vector2.zero;
		}
		
		//if the tube hasn't been scored, and the bird has not died, and it's in the right position
		//add a point to the score, and mark it as scored
		
		if(scored==false && Bird.dead==false)
		{
			// Scores once per pass; NewHeight clears the flag when the tube is recycled.
			if(transform.position.x <=-1.9f)
			{
				Bird.score++;
				scored=true;
			}
		}
		
		
        if(transform.position.x<=-3)
        {
            // Moved 9 units right to re-enter from the far side.
            transform.Translate(Vector3.right*9);
            NewHeight();
        }
    }

    private void NewHeight()
    {
		// Height is random in [-0.5, 3).
		transform.position = new Vector3(transform.position.x,Random.value*3.5f-0.5f,transform.position.z);
        scored=false;
    }
}
