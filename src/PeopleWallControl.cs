/*
 * Manages a wall of up to six defenders that the ball must pass: it picks how many stand for the
 * next kick from the game mode and level, places them at random spots that do not overlap, and
 * turns them to face the camera. A defender's animation reacts to how close the ball passes in x
 * once the ball nears the wall. State changes drive it: setGameState hides the wall and toggles
 * the shuffle button, and quitGameState builds a new wall on leaving a new round or game. Update
 * reshuffles the wall on a button press and staggers idle animations while waiting. Start must run
 * first, since it fills the defender array and caches the data manager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PeopleWallControl : MonoBehaviour
{
    /// <summary>
    /// Upper bound for the level clamp in prop and two-player modes, which keeps the index inside
    /// the 22-entry defender tables.
    /// </summary>
    private const int MAX_LEVEL = 20;
    private const int MAX_PEOPLE = 6;
    /// <summary>
    /// Defenders get an x drawn from this range, plus the data manager's offset, and all stand at
    /// POSITION_Y.
    /// </summary>
    private const float START_POSITION_X = -3.2f;
    private const float START_POSITION_Z = -37.253f;
    private const float END_POSOITION_X = 3.23f;
    private const float POSITION_Y = -0.446f;
    private const float END_POSITION_Z = -35f;


    /// <summary>
    /// Visible defenders are always slots 0 to currentVisbleCount-1, so hiding and showing loop
    /// only over that prefix.
    /// </summary>
    GameObject[] peoples = new GameObject[MAX_PEOPLE];
    GameObject ball;
    /// <summary>
    /// Kept between kicks so a wall can be shown again in the same spots without new random
    /// positions.
    /// </summary>
    Vector3[] ThePosition = new Vector3[MAX_PEOPLE];
    /// <summary>
    /// Depth rows a defender can stand in; RandmNPosition picks its row index with Random.Range(0,
    /// 2).
    /// </summary>
    private float[] position_z = { -32.553f, -35, -38.5f };
    int currentVisbleCount;
  
    bool isFirst = true;
    /// <summary>
    /// Defender indices that getRange reorders in place to randomize the order of idle animations.
    /// </summary>
    private int[] RndArry = { 0, 1, 2, 3, 4, 5 };
    private bool isPlayAnimation = false;
    public MyButton suffle_Button;


    /// <summary>
    /// Per-level bounds for Random.Range(int, int), whose maximum is excluded: level 9 gives
    /// Range(3, 3), which is 3, and level 10 gives Range(3, 4), which is also 3.
    /// </summary>
    static int[] defenderNumS = { -1, 0, 0, 1, 1, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 6, 6, 6 };
    static int[] defenderNumE = { -1, 0, 0, 1, 1, 2, 2, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5, 6, 6, 6, 6 };

    /// <summary>
    /// Per-shot counts for tournament mode, one block per tournament level; tournamentLevelStartNum
    /// holds each block's first index (0, 5, 11, 18, 26, 35), so the blocks are 5 to 10 shots long.
    /// </summary>
    static int[] tournamentDefenderNum = { 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 3, 3, 3, 4, 4, 4, 4, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5, 5, 5, 5, 5, 6, 6, 6, 6 };
    static int[] tournamentLevelStartNum = { 0, 5, 11, 18, 26, 35 };

    DataManger TheDataManger;

    // Use this for initialization
    void Start()
    {
        // InitObject must run before HideAllPeople, because it fills the peoples array that the
        // hide loop reads.
        InitObject();
        HideAllPeople();
        TheDataManger = DataManger.GetDataManger();
    }

    void InitObject()
    {
        ball = GameObject.Find("qiu");
        for (int i = 0; i < MAX_PEOPLE; i++)
        {
            peoples[i] = GameObject.Find("Keep" + (i + 1).ToString());
        }
    }

    void HideAllPeople()
    {
       for(int i = 0;i< MAX_PEOPLE; i++){
           peoples[i].SetActiveRecursively(false);
       }
    }


    /// <summary>
    /// Only the current prefix is hidden, so callers must run this before changing
    /// currentVisbleCount.
    /// </summary>
    void HideCurrentPeople()
    {
        for (int i = 0; i < currentVisbleCount; i++)
        {
            peoples[i].SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// When isNewPosition is false the previous ThePosition values are reused, so the wall stands
    /// where it stood last kick.
    /// </summary>
    void ShowCurrentPeople(bool isNewPosition)
    {
        // The count is reported before placement, so a wall of zero still reports 0.
        TheDataManger.SetDefenderNumScore(currentVisbleCount);

        if (isNewPosition)
        {
            RandmNPosition(currentVisbleCount);
        }

        // Rotating each defender to the camera's yaw minus 180 degrees makes it face back toward
        // the camera; with a camera yaw of 0, defenders get -180.
        float ry = Camera.mainCamera.transform.rotation.eulerAngles.y - 180;
        for (int i = 0; i < currentVisbleCount; i++)
        {
            peoples[i].SetActiveRecursively(true);
            peoples[i].transform.position = ThePosition[i];
            peoples[i].transform.rotation = Quaternion.Euler(0, ry, 0);
            peoples[i].animation.Play("wait");
        }
    }

    void PlayAnimation()
    {
        // delta > -3 holds once the ball's z drops below -32, and isPlayAnimation lets the
        // reaction fire only once per kick until SetDefender clears it.
        float delta = END_POSITION_Z - ball.transform.position.z;
        if (delta > -3.0f && !isPlayAnimation)
        {
            isPlayAnimation = true;

            for (int i = 0; i < currentVisbleCount; i++)
            {
                // Horizontal gap bands: under 0.3 jumps, under 0.6 heads, under 1.1 looks,
                // otherwise no reaction; with the ball at x 0.5 and a defender at x 0.1, the gap
                // is 0.4 and "lefthead" plays.
                if (Mathf.Abs(ball.transform.position.x - peoples[i].transform.position.x) < 0.3f)
                {
                    peoples[i].animation.Play("jumpinplace");
                }
                else if (Mathf.Abs(ball.transform.position.x - peoples[i].transform.position.x) < 0.6f)
                {    
                    if(ball.transform.position.x - peoples[i].transform.position.x>0)
                    {
                        peoples[i].animation.Play("lefthead");
                    }
                    else
                    {
                        peoples[i].animation.Play("righthead");
                    }
                }
                else if (Mathf.Abs(ball.transform.position.x - peoples[i].transform.position.x) < 1.1f)
                {
                    if (ball.transform.position.x - peoples[i].transform.position.x > 0)
                    {
                        peoples[i].animation.Play("leftlook");
                    }
                    else
                    {
                        peoples[i].animation.Play("rightlook");
                    }
                }
            }
        }
    }


    int times;
    void RandmNPosition(int n)
    {

        int i = 0, j;
        // Reseeding with time plus a counter that rises on every call gives two calls within the
        // same second different seeds.
        Random.seed = Mathf.CeilToInt(Time.time + (times++));
        while (i<n)
        {
            float keepPositionX = Random.Range(START_POSITION_X, END_POSOITION_X);
            // The integer overload excludes the maximum, so the row index is 0 or 1.
            int positionIndex = Random.Range(0, 2);
            keepPositionX += TheDataManger.getOffsetPeopleWall();

            // A candidate is rejected if it is within 0.45 in x of an earlier defender in the same
            // row, or within 0.15 in x in any row; with a defender at x 1.0 in row 0, x 1.3 is
            // rejected in row 0 but accepted in row 1.
            for(j=0; j<i; j++)
            {
                if (Mathf.Abs(ThePosition[j].x - keepPositionX) < 0.45f)
                {
                    if (Mathf.Abs(ThePosition[j].z - position_z[positionIndex]) < 0.1f)
                    {
                        break;
                    }
                    else if (Mathf.Abs(ThePosition[j].x - keepPositionX) < 0.15f)
                    {
                        break;
                    }
                }    
                   
            }
           
            // j reaching i means no earlier defender caused a break, so the candidate is kept;
            // otherwise the loop draws again with i unchanged.
            if(j>=i)
            {
                ThePosition[i].x = keepPositionX;
                ThePosition[i].y = POSITION_Y;
                ThePosition[i].z = position_z[positionIndex];
                i++;
            }
        }
    }

    float idleTime = 0.0f;

    void Update()
    {       
        // The shuffle button is polled in NEW_GAME and PREPARE, and its click flag is cleared so
        // that one press gives one reshuffle.
        switch(GameState.getState())
        {
            case GameState.State.GAME_STATUS_BALL_FLYING:
                PlayAnimation();
                break;
            case GameState.State.GAME_STATUS_NEW_GAME:
                if (suffle_Button.isClick)
                {
                    suffle_Button.isClick = false;
                    ChangeDefenderPosition();
                }
                break;
            case GameState.State.GAME_STATUS_PREPARE:
                if (suffle_Button.isClick)
                {
                    suffle_Button.isClick = false;
                    ChangeDefenderPosition();
                }

                // A new threshold of 1 to 3 seconds is drawn every frame, so idle animations
                // restart at irregular intervals.
                if (Time.time - idleTime > Random.Range(1.0f, 3.0f))
                {
                    idleTime = Time.time;
                    getRange(currentVisbleCount);
                }
                break;
        }
    }

    /// <summary>
    /// Walks i down from len-1 and swaps slot i with a slot j below it (j is 0 when i is 0), then
    /// schedules slot i's defender, so each of the first len slots gets one delayed "wait" replay.
    /// </summary>
    void getRange(int len)
    {
        int i, j;
        for (i = len - 1; i > -1; i--)
        {

            j = Random.Range(0, i);
            int tmp = RndArry[i];
            RndArry[i] = RndArry[j];
            RndArry[j] = tmp;
            StartCoroutine(Wait(Random.Range(0.0f, 1.0f),  RndArry[i]));
        }
    }

    /// <summary>
    /// The times parameter here is the delay in seconds and hides the field of the same name.
    /// </summary>
    IEnumerator Wait(float times, int index)
    {
        yield return new WaitForSeconds(times);
        peoples[index].animation.Play("wait");
    }


    /// <summary>
    /// Keeps the current count and draws only new positions.
    /// </summary>
    public void ChangeDefenderPosition()
    {
        HideCurrentPeople();
        ShowCurrentPeople(true);
    }

    /// <summary>
    /// Picks the count for the next kick by game mode, then shows the wall. If no mode branch
    /// matches, the previous count is kept and new positions are drawn.
    /// </summary>
    public void SetDefender()
    {
        bool isNewPosition = true;
        int LevelIndex = 0;

        HideCurrentPeople();
        if (GameMode.GetGameMode() == GameMode.Mode.MODE_PRACTICE)
        {
            isPlayAnimation = false;
            currentVisbleCount = GameScreenManger.currentDefenderCount;
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TIME)
        {
            isPlayAnimation = false;
            LevelIndex = TheDataManger.GetLevel();
            // Time mode does not clamp the level, so its level indexes the tables directly.
            currentVisbleCount = Random.Range(defenderNumS[LevelIndex], defenderNumE[LevelIndex]);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_PROP)
        {
            isPlayAnimation = false;
            LevelIndex = Mathf.Clamp(TheDataManger.GetLevel(), 1, MAX_LEVEL);
            currentVisbleCount = Random.Range(defenderNumS[LevelIndex], defenderNumE[LevelIndex]);
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TWOPLAYER)
        {
            isPlayAnimation = false;
            LevelIndex = Mathf.Clamp(TheDataManger.GetLevel(), 1, MAX_LEVEL);
            // On odd flicks the previous count and positions are kept, so the wall repeats; even
            // flicks draw a fresh count.
            if (TheDataManger.getCurrentFlick() % 2 == 1)
            {
                isNewPosition = false;
            }
            else
            {
              currentVisbleCount = Random.Range(defenderNumS[LevelIndex], defenderNumE[LevelIndex]);
            }
        }
        else if (GameMode.GetGameMode() == GameMode.Mode.MODE_TOURNAMENT)
        {
            isPlayAnimation = false;
            LevelIndex = TheDataManger.getTournamnetLevel();
            // The tournament level selects a block and the current flick selects the shot in it:
            // level 2, flick 3 reads index 11 + 3 = 14, which is 2 defenders.
            currentVisbleCount = tournamentDefenderNum[tournamentLevelStartNum[LevelIndex] + TheDataManger.getCurrentFlick()];
        }

        // The defender prop overrides every mode and leaves the wall empty.
        if (TheDataManger.isGetDefenderProp())
        {
            currentVisbleCount = 0;
        }

        ShowCurrentPeople(isNewPosition);
    }


    /// <summary>
    /// Returning to PREPARE turns the shuffle button back on.
    /// </summary>
    public void returnGameState(GameState.State state)
    {
        switch (state)
        { 
            case GameState.State.GAME_STATUS_PREPARE:
                suffle_Button.setEnable(true);
                break;
        }
    }


    /// <summary>
    /// The wall is hidden on menu, game over, result, new round and new game; the shuffle button is
    /// enabled in PREPARE and disabled on the flick.
    /// </summary>
    public void setGameState(GameState.State state)
    {
        switch (state)
        {
            case GameState.State.GAME_STAUS_SHOW_MENU:
                {
                        HideAllPeople();
                }
                break;
        case GameState.State.GAME_STATUS_GAME_OVER:
            HideAllPeople();
            break;
        case GameState.State.GAME_STAUS_GAME_RESULT:
            HideAllPeople();
            break;
        case GameState.State.GAME_STATUS_NEW_ROUND:
        case GameState.State.GAME_STATUS_NEW_GAME:
            HideAllPeople();
            break;
        case GameState.State.GAME_STATUS_PREPARE:
            suffle_Button.setEnable(true);
            break;
        case GameState.State.GAME_STATUS_BALL_FLYING:
            break;
        case GameState.State.GAME_STATUS_FLICK_BALL:
            suffle_Button.setEnable(false);
            break;
    }
}

/// <summary>
/// Leaving NEW_ROUND or NEW_GAME builds the wall for the next kick, after setGameState has hidden
/// the old one.
/// </summary>
public void quitGameState(GameState.State state)
{
    switch (state)
    {
        case GameState.State.GAME_STATUS_NEW_ROUND:
        case GameState.State.GAME_STATUS_NEW_GAME:
            SetDefender();
            break;
    }
}
}
