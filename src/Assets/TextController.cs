/*
 * Runs a keyboard-driven text adventure as a state machine whose current scene is held in one enum
 * field. Each frame, Update calls the method for the current state. That method rewrites the story
 * text, polls for the keys it accepts and, on a matching key, stores the next state. A coin
 * counter drops by 10 per drink bought from the bartender, and a map object can be shown once the
 * gentleman hands it over. Every ending waits for Enter and returns to the opening state, which
 * resets the coins and map access.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController : MonoBehaviour
{

    /// <summary>
    /// One value per scene; the numeric suffix separates versions of a place, e.g. pub_0 before
    /// buying a beer, pub_1 holding it, pub_2 after getting the map.
    /// </summary>
    enum States
    {
        beginning,
        pub_0,
        pub_1,
        pub_2,
        bartender_0,
        gentleman_0,
        bartender_1,
        gentleman_1,
        notice_board_0,
        notice_board_1,
        notice_board_2,
        decline_beer,
        ladies,
        no_money,
        broken_woods_0,
    }

    /// <summary>
    /// Main narration label, overwritten every frame by whichever state method runs.
    /// </summary>
    public Text text;
    /// <summary>
    /// Coin label; it only changes where code writes to it, so each change to playerMoney is
    /// followed by a write here.
    /// </summary>
    public Text copper_coins;
    States playerState;
    int playerMoney;
    /// <summary>
    /// Set only by accepting the gentleman's offer and cleared only in beginning; while false,
    /// Update never touches the map object.
    /// </summary>
    bool mapavailable;
    /// <summary>
    /// Shown or hidden by Update only while mapavailable is true.
    /// </summary>
    public GameObject map;

    // Use this for initialization
    void Start()
    {
        playerState = States.beginning;
        playerMoney = 20;
        copper_coins.text = "Coins: " + playerMoney;
    }

    // Update is called once per frame
    void Update()
    {
        // Logs the current state to the console once per frame.
        print(playerState);

        // Exactly one scene method from this chain runs per frame, so a state stored during this
        // frame takes effect on the next one.
        if (playerState == States.beginning)
            beginning();
        else if (playerState == States.pub_0)
            pub_0();
        else if (playerState == States.pub_1)
            pub_1();
        else if (playerState == States.pub_2)
            pub_2();
        else if (playerState == States.gentleman_0)
            gentleman_0();
        else if (playerState == States.gentleman_1)
            gentleman_1();
        else if (playerState == States.notice_board_0)
            notice_board_0();
        else if (playerState == States.notice_board_1)
            notice_board_1();
        else if (playerState == States.notice_board_2)
            notice_board_2();
        else if (playerState == States.bartender_0)
            bartender_0();
        else if (playerState == States.bartender_1)
            bartender_1();
        else if (playerState == States.ladies)
            ladies();
        else if (playerState == States.decline_beer)
            decline_beer();
        else if (playerState == States.no_money)
            no_money();

        // While the map is available it is visible only during frames where M is held down;
        // releasing M hides it again on the next frame.
        if (mapavailable == true && Input.GetKey(KeyCode.M))
            map.SetActive(true);
        else if (mapavailable == true)
            map.SetActive(false);

        // Checked apart from the chain above, so pressing 3 in pub_2 reaches this test in the same
        // frame and the forest text appears immediately.
        if (playerState == States.broken_woods_0)
            broken_woods_0();

    }

    /// <summary>
    /// Runs every frame while in this state, so coins return to 20 and map access is revoked each
    /// time any ending leads back here.
    /// </summary>
    void beginning()
    {
        playerMoney = 20;
        copper_coins.text = "Coins: "+playerMoney;
        mapavailable = false;
        text.text = "You are a delinquent student who is a vampire fanatic. Ever since you were young you have wanted to become a vampire. Through a student exchange programme you find yourself in Romania. You had never been more excited about the prospect of traveling, and knowing that the exchange was to Romania, you actually studied for once in your life.\n\nPress Space to Continue.";
        // GetKeyDown is true only on the frame the key goes down, so one press advances one scene
        // rather than skipping through several.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            playerState = States.pub_0;
        }

    }

    void pub_0()
    {
        text.text = "After an uneventful day at school, you enter a local pub and want to seek information. Inside, you find a Bartender, a Notice Board and a Shady Gentleman sitting at the bar.\n\nPress 1 to Talk to the Bartender, 2 to Examine the Notice Board or 3 to Talk to the Gentleman";

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            playerState = States.bartender_0;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            playerState = States.notice_board_0;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            playerState = States.gentleman_0;
        }
    }

    void pub_1()
    {
        text.text = "Holding a beer in your hand, you are yet in the pub, and still want some information. The Bartender is preparing a drink for 2 young ladies who just walked in, there is a Notice Board and the Shady Gentleman is now staring at you.\n\nPress 1 to Talk to the Bartender, 2 to Examine the Notice Board or 3 to Talk to the Gentleman";
   
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            playerState = States.bartender_1;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            playerState = States.notice_board_1;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            playerState = States.gentleman_1;
        }

    }

    void gentleman_0()
    {
        text.text = "The gentleman doesn't wish to speak with you.\n\nPress 0 to Return";

    if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            playerState = States.pub_0;
        }

    }

    void notice_board_0()
    {
        text.text = "The notice board contains the following information: \n'Hillside 1 Bedroom home for sale.'\n'Maid offering services, €7 per Hour.'\nYou feel that this notice board may have had more interesting information in the olden days.\n\nPress 0 to Return";

        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            playerState = States.pub_0;
        }

    }

    void bartender_0()
    {
        text.text = "The bartender looks at you with a grimace. 'Aren't you too young to be here lass? - Nevermind... what would you like?'\n\nPress 1 to for Beer, 2 for Water, or 0 to Return";

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {

            // The check is for exactly zero, and each drink costs 10. Trace from the starting 20:
            // water leaves 10, water again leaves 0, and the third order of either drink goes to
            // no_money.
            if(playerMoney != 0)
            {
                playerMoney -= 10;
                print("You give the bartender 10 Coins. You now have " + playerMoney + "remaining.");
                copper_coins.text = "Coins: " + playerMoney;
                playerState = States.pub_1;
            }
            else
            {
                playerState = States.no_money;
                // Called directly so the out-of-money text and the zeroed coin label show in this
                // same frame instead of waiting for the next Update.
                no_money();
            }

        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {

            if (playerMoney != 0)
            {
                playerMoney -= 10;
                print("You give the bartender 10 Coins. You now have " + playerMoney + "remaining.");
                copper_coins.text = "Coins: " + playerMoney;
                // Water returns to the first pub scene, so the player can keep ordering until the
                // coins run out. Beer instead moves on to pub_1, where the bartender is too busy
                // to serve.
                playerState = States.pub_0;
            }
            else
            {
                playerState = States.no_money;
                no_money();
            }

        }
        else if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            playerState = States.pub_0;
        }
    }

    void bartender_1()
    {
        text.text = "Sorry lass, I am busy right now.\n\nPress 0 to Return.";

        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            playerState = States.pub_1;
        }
    }

    void gentleman_1()
    {
        text.text = "As you approach the shady gentleman, he speaks to you: 'Yow look like yu uhre zeekieng uh vuhmpire. Beer for informuhtiuhn.' He also added a few extra words at the end, which you didn't quite understand.\n\nPress 1 to Accept, 2 to Decline or 0 to Return";

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            playerState = States.pub_2;
            // Unlocks the M-key map from this point on; the flag stays true through pub_2 and the
            // forest scene until beginning clears it.
            mapavailable = true;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            playerState = States.decline_beer;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            playerState = States.pub_1;
        }
    }

    void notice_board_1()
    {
        text.text = "While holding the beer, the notice board contains the following information: \n'Hillside 1 Bedroom home for sale.'\n'Maid offering services, €7 per Hour.'\nYou feel that this notice board may have had more interesting information in the olden days.\n\nPress 0 to Return";

        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            playerState = States.pub_1;
        }

    }

    void pub_2()
    {
        text.text = "The shady gentleman hands you a scruffled Map that you can open pressing M. He states that this map contains information regarding a castle in the Forlorn Forest where I may be able to find a vampire. In the pub I can see the ladies have been served their drinks, the notice board in the corner and the bartender seems to have gone to the back.\n\nPress 1 to Stare at the Ladies, 2 to Examine the Notice Board or 3 to Exit the Pub.";

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            playerState = States.ladies;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            playerState = States.notice_board_2;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            // Leaving the pub is the only route from pub_2 to the forest ending.
            playerState = States.broken_woods_0;
        }

    }

    void ladies()
    {
        text.text = "The ladies notice you staring at them, and giggle at you. You feel slightly embarassed.\n\nPress 0 to Return.";

        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            playerState = States.pub_2;
        }
    }

    void notice_board_2()
    {
        text.text = "The Notice Board now has a new ad on it:\n'100% Anus Beef - €20 per Kilo at House of Meat'\nYou feel this misspelling could have easily been avoided with just a little attention...\n\nPress 0 to Return";

        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            playerState = States.pub_2;
        }

    }

    void broken_woods_0()
    {
        text.text = "After a couple of days of mentally preparing yourself to follow the map, you have finally reached the Forlorn Woods.\n\nPress Enter to Play Again.";

        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Resets the coins and their label here as well as in beginning, so the label reads 20
            // as soon as Enter is pressed.
            playerMoney = 20;
            copper_coins.text = "Coins: " + playerMoney;
            playerState = States.beginning;
        }

    }

    void no_money()
    {
        // Writes a fixed zero rather than the value of playerMoney.
        copper_coins.text = "Coins: 0";
        text.text = "You have run out of money, and have gained no information. You go back home, and the next time you return to the bar, the shady gentleman is no longer there, and you never get to meet the vampire you so desired.\n\nPress Enter to Play Again.";

        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Only changes state; the money and map reset happen when beginning runs on the
            // following frame.
            playerState = States.beginning;
        }

    }

    void decline_beer()
    {
        text.text = "The shady gentleman understands that you do not wish to part ways with your beer. He mumbles under his breath: 'Zuhin vuhu rez zolovozkinir'.\n You wake up the next morning back in your room from your hometown. Had it been a dream all along?\n\nPress Enter to Play Again";

        if (Input.GetKeyDown(KeyCode.Return))
        {
            // As with no_money, the replay path goes through beginning, which restores the
            // starting coins and clears map access.
            playerState = States.beginning;
        }

    }

}
