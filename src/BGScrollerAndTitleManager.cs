/*
 * Runs the title screen and scrolling backdrop around the Bird game. The first tap hides the tap
 * hint, shows a timed message and starts scrolling: background and floor tiles move left at
 * different speeds and wrap around, while the title rises off screen. Once Bird.dead is set, a
 * second message appears and a countdown runs. After it passes zero the tap hint returns and the
 * next tap reloads level 0.
 */
using UnityEngine;

public class BGScrollerAndTitleManager : MonoBehaviour
{
    /// <summary>
    /// Slots 0-3 are the wrapping tiles, 4 the title, and 5-7 the messages and hint; Start fills
    /// them from fixed child names.
    /// </summary>
    private Transform[] images=new Transform[8];
    public Transform titleTexts;

    public bool isScrolling;
    public float giveYourFucksTimer;
    public float noFucksGivenTimerTimer=1.5f;

    public GUIStyle guiStyle;

    // Use this for initialization
    void Start()
    {
        images[0]=transform.FindChild("background0");
        images[1]=transform.FindChild("background1");
        images[2]=transform.FindChild("floor0");
        images[3]=transform.FindChild("floor1");

        images[4]=titleTexts.FindChild("title");
        images[5]=titleTexts.FindChild("giveYourFucks");
        images[6]=titleTexts.FindChild("noFucksGiven");
        images[7]=titleTexts.FindChild("tap");
    }

    // Update is called once per frame
    void Update()
    {

        if(Input2.IsMouseLeftDownOrTapBegan())
        {
            if(isScrolling==false)
            {
                images[5].gameObject.SetActive(true);
                images[7].gameObject.SetActive(false);
                // The first message hides once this three-second timer runs out.
                giveYourFucksTimer=3;
            }
            isScrolling=true;
            if(noFucksGivenTimerTimer<0)
            {
                Application.LoadLevel(0);
            }

        }


        if(isScrolling==true)
        {
            //move the bg's
            float bgSpeed=1.5f*Time.deltaTime;
            images[0].Translate(Vector3.left*bgSpeed);
            images[1].Translate(Vector3.left*bgSpeed);
            
            //move the floors
            float floorSpeed=2f*Time.deltaTime;
            images[2].Translate(Vector3.left*floorSpeed);
            images[3].Translate(Vector3.left*floorSpeed);
            //fit the background onscreen
            for(int i=0; i<4; i++)
            {
                // With two tiles 10 units apart, one reaching -5 jumps to 5, behind its partner.
                if(images[i].position.x<=-5)
                {
                    images[i].Translate(Vector3.right*10);
                }
            }

            //move the title off-screen
            if(images[4].position.y<10)
                images[4].Translate(Vector3.up*5*Time.deltaTime);

            if(giveYourFucksTimer>0)
            {
                giveYourFucksTimer-=Time.deltaTime;
            }else
            {
                images[5].gameObject.SetActive(false);
            }

            if(Bird.dead)
            {
                images[5].gameObject.SetActive(false);
                images[6].gameObject.SetActive(true);
                // Counts down only while scrolling and dead; from the default 1.5 it takes 1.5
                // seconds.
                noFucksGivenTimerTimer-=Time.deltaTime;
            }
        }
        if(noFucksGivenTimerTimer<0)
        {
            images[7].gameObject.SetActive(true);
        }

        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape restarts during play and quits from the title.
            if(Bird.gameOn)
            {
                Application.LoadLevel(0);
            }else
            {
                Application.Quit();
            }
        }

    }
}
