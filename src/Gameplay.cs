/*
 * Runs a basketball shooting round in one of three modes, chosen by the saved "GameMode" value: a
 * chain of timed levels (1), a two-player turn match (2) and a training mode limited by shots (3).
 * Start shows the saved environment, then either starts the mode's countdown coroutine or opens
 * the instruction panel. Update polls static flags that other code raises, and turns changes in
 * the goal counters into points. The coroutines count down time and choose between complete,
 * second chance and fail. The public button handlers reset the shared flags and restart the
 * timers. Static fields keep difficulty and score across scene loads, so RestartGame must put them
 * back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AdmobAds;
using UnityEngine.Analytics;
using GooglePlayGames;
public class Gameplay : MonoBehaviour {
   public GameObject[] Environment;
    public GameObject[] Environment2;
    public GameObject LevelComplete, LevelFail,BeforeFailPanel, PausePannel,Basket,Basket2,TraningFail,TraningVideo,TraningMenu,PlayerTurn,OneVsButon,BeforeCon,VideoNot,BeforeTrain,VideoNotTrain,InstructionPannel,BeforeWatch;//2nd Basket Added
    public Text Timer, Score, TargetScore, TargetScoreText, BeforeTimmer, CompleteScore, CompleteNextTarget, FailScore, FailBestScore, FailCoins, BeforeScore, Traningtext,PlayerTurnText,TimmerTextChange;
    /// <summary>
    /// Countdown seconds shared by TimerCo2 and TimerCo3. NextLevel resets it to 10, and so does
    /// the training branch before it starts TimerCo3.
    /// </summary>
    int TimeToFail = 10;
    /// <summary>
    /// These are static, so values set before this scene loads are still there in Start. TimerCo
    /// counts LevelTime down to -1.
    /// </summary>
    public static int LevelTime, Target,TranningShots;
    bool failFlag = true;
    bool completeFlag = true;
    public GoalArea goalArea,goalArea2; // 2nd Goal Area added
    /// <summary>
    /// scoreFlag gates scoring in Update; it is cleared when a round ends so goals that land after
    /// time-up add no points.
    /// </summary>
    bool scoreFlag = true, TraningVideoFlag = true;
    /// <summary>
    /// The goal counters' values at the last point award; Update treats any difference as a new
    /// goal.
    /// </summary>
    private int tempScore,tempScore2;
    public int Player1Score = 0;
    public int Player2Score = 0;
    /// <summary>
    /// Static and shared by every mode. The two-player coroutines copy it into the player totals
    /// and zero it, and RestartGame zeroes it before reloading.
    /// </summary>
    public static int ScoreCount;
    /// <summary>
    /// Set on level complete and cleared on fail; Home pays coins in mode 1 only while it is set.
    /// </summary>
    bool LevelCFlag;
    int TotalShots;
    // new logic //
    public static int RefLevelTime = 45, RefTarget = 40, NumberToAdd = 30;
    public static float BasketSpeed = 0.8f;
    /// <summary>
    /// The LevelTime value at which TimerCo starts the basket animation. It stays 0 until NextLevel
    /// sets it to RefLevelTime - 8.
    /// </summary>
    int BasketTime;
    /// <summary>
    /// Starting X positions, kept so NextLevel can put the basket back after its animation has
    /// moved it.
    /// </summary>
    float BasketXpos,Basket2Xpos;
    /// <summary>
    /// OneTime allows one second-chance panel per level; NextLevel and RestartGame set it again.
    /// </summary>
    public static bool OneTime = true,TranningFlag;
    public bool Player2;
    /// <summary>
    /// TIMEER2 and TIMMER3 keep the TimerCo2 and TimerCo3 loops running. Clearing either ends that
    /// countdown without running its timeout branch.
    /// </summary>
    public bool Player1 = true,TIMEER2 = true,TIMMER3 = true;
    /// <summary>
    /// Static and false after RestartGame; only NextLevel sets it, so the basket animation begins
    /// from the second level on.
    /// </summary>
    public static bool NextClick;
    #region  Sounds
      public Material MainMaterial;
   public Material [] ChangeMaterial;
   public AudioSource MainAudio, SecondAudio,countAudio;
    public AudioClip LevelComSound,CountClip;
    #endregion
    public int OneVsTime;
    /// <summary>
    /// Other code raises these static signals, and Update handles each one once and clears it.
    /// </summary>
    public static bool BeforeFlag,VideoN,BeforeTranFlag,VideoNTrain,InstFlag;
    void Start()
    {
        // Pause and the fail ad slow time to near zero, so time is restored when the scene starts.
        Time.timeScale = 1;
        // Hides all three environments, then shows the saved one; the saved "Environment" index
        // must lie within 0..2.
        Environment[0].SetActive(false);
        Environment[1].SetActive(false);
        Environment[2].SetActive(false);
        Ads.ShowTopCentreBanner();
        Environment[PlayerPrefs.GetInt("Environment")].SetActive(true);
        goalArea = GameObject.FindGameObjectWithTag("newgoal").GetComponent<GoalArea>();
        Basket = GameObject.FindGameObjectWithTag("basket");
        BasketXpos = Basket.transform.position.x;
         // On first run only, training gets a starting pool of 70 shots.
         if (PlayerPrefs.GetInt("flag") != 1)
                {
                    PlayerPrefs.SetInt("flag", 1);
                    PlayerPrefs.SetInt("TotalShots", 70);
                }
        if (PlayerPrefs.GetInt("GameMode") == 1)
        {
            TargetScore.text = Target.ToString("0");
            if(PlayerPrefs.GetInt("Inst") == 1)
            {
                StartCoroutine("TimerCo");
            }
            else
            {
                InstructionPannel.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("GameMode") == 2)
        {
            // Closed here; Player1textTimmer opens it again after the turn intro.
            onDrag.TimeUp = false;
            Debug.Log("in game mode 2");
            Environment2[PlayerPrefs.GetInt("Environment")].SetActive(true);
            PlayerTurn.SetActive(true);
            PlayerTurnText.text = "Player 1 Turn";
            goalArea2 = GameObject.FindGameObjectWithTag("newgoal2").GetComponent<GoalArea>();
            Basket2 = GameObject.FindGameObjectWithTag("basket2");
          
            Basket2Xpos = Basket2.transform.position.x;
            // Hides the second-mode environment after 3 seconds.
            Invoke("Envoff", 3);
            if (PlayerPrefs.GetInt("Inst") == 1)
            {
                StartCoroutine(Player1textTimmer());
            }
            else
            {
                InstructionPannel.SetActive(true);
            }
        }
         if (PlayerPrefs.GetInt("GameMode") == 3)
        {
            // Training shows remaining shots in the timer text instead of time.
            TranningShots = PlayerPrefs.GetInt("TotalShots");
            Debug.Log("tranning shots " + TranningShots);
            TimmerTextChange.text ="Remaning Shots";
            Timer.text =TranningShots.ToString();
        }
    }
   void Update()
    {
        // Starts the same timer that Start would have started if "Inst" had been 1.
        if(InstFlag)
        {
            InstFlag = false;
         if (PlayerPrefs.GetInt("GameMode") == 1)
           {
               StartCoroutine("TimerCo");
           }
        if (PlayerPrefs.GetInt("GameMode") == 2)
        {
               StartCoroutine(Player1textTimmer());
        }
         
        }
        // Each time TranningFlag is raised, one shot is used. Math.Max holds the count at 0, so a
        // raise at zero runs the zero branch again; with TraningVideoFlag already cleared, that
        // shows the fail ad and menu again.
        if (PlayerPrefs.GetInt("GameMode") == 3 && TranningFlag)
         {
               Debug.Log("in game test 3");
            TranningFlag = false;
             TranningShots = Math.Max(TranningShots - 1, 0);
             PlayerPrefs.SetInt("TotalShots",TranningShots);
             Timer.text = TranningShots.ToString();
             // At zero shots, the first time shows the video offer with a 10-second countdown.
             // After that, TraningVideoFlag is false, so a fail ad and the menu are shown instead.
             if(TranningShots == 0)
             {
                
                 onDrag.TimeUp = false;
                 if(TraningVideoFlag)
                 {
                     TraningVideoFlag = false;
                     TimeToFail = 10;
                     TraningFail.SetActive(true);
                     TraningVideo.SetActive(true);
                     TraningMenu.SetActive(false);
                     StartCoroutine(TimerCo3());
                 }
                 else
                 {
                     Ads.LevelFailedAdsCall();
                     TraningFail.SetActive(true);
                     TraningVideo.SetActive(false);
                     TraningMenu.SetActive(true);
                 }
             }
         }
        // A goal is any change in goalArea.score while scoreFlag is set. It earns 2 points if
        // onDrag.Trigger is set and 4 if not. Trigger is cleared either way, so it affects only
        // one goal. Example: the counter goes from 3 to 4 with Trigger set, so ScoreCount goes
        // from 10 to 12. A jump of several counts between frames still scores once.
        if (PlayerPrefs.GetInt("GameMode") != 2 && tempScore != goalArea.score && scoreFlag)
        {
           
            tempScore = goalArea.score;
            if (onDrag.Trigger)
            {
            onDrag.Trigger = false;
            ScoreCount += 2;
            Score.text = ScoreCount.ToString();
           
            }
            else
            {
            ScoreCount += 4;
            Score.text = ScoreCount.ToString();
            onDrag.Trigger = false;

            }
        }
         // In two-player mode, goal area 1 scores only on player 1's turn and goal area 2 only on
         // player 2's. Both add to the shared ScoreCount.
         if (PlayerPrefs.GetInt("GameMode") == 2 && tempScore != goalArea.score && scoreFlag && Player1)
        {
             Debug.Log("in game test 2p1");
            tempScore = goalArea.score;
            if (onDrag.Trigger)
            {
            onDrag.Trigger = false;
            ScoreCount += 2;
            Score.text = ScoreCount.ToString();
           
            }
            else
            {
            ScoreCount += 4;
            Score.text = ScoreCount.ToString();
            onDrag.Trigger = false;

            }
              Debug.Log("score is "+ScoreCount);
        }
        if (PlayerPrefs.GetInt("GameMode") == 2 && tempScore2 != goalArea2.score && scoreFlag && Player2)
        {
             Debug.Log("in game test 2p2");
            tempScore2 = goalArea2.score;
            if (onDrag.Trigger)
            {
            onDrag.Trigger = false;
            ScoreCount += 2;
            Score.text = ScoreCount.ToString();
           
            }
            else
            {
            ScoreCount += 4;
            Score.text = ScoreCount.ToString();
            onDrag.Trigger = false;

            }
              Debug.Log("score is "+ScoreCount);
        }
        // Shows the continue panel and clears TIMEER2, so TimerCo2 leaves its loop without
        // applying the fail.
        if(BeforeFlag)
        {
            BeforeFlag = false;
            BeforeCon.SetActive(true);
            BeforeWatch.SetActive(false);
            TIMEER2 = false;
        }
        if(VideoN)
            {
                VideoN = false;
                VideoNot.SetActive(true);
            }
              // The training version: clearing TIMMER3 stops TimerCo3 from switching to the menu.
              if(BeforeTranFlag)
        {
            BeforeTranFlag = false;
            BeforeTrain.SetActive(true);
            TIMMER3 = false;
        }
        if(VideoNTrain)
            {
                Debug.Log("in videoest");
                VideoNTrain = false;
                VideoNotTrain.SetActive(true);
            }
    }
   
    /// <summary>
    /// Each second it shows the current value, then decrements. From LevelTime 45 it shows 45 down
    /// to 0 over 46 ticks and ends at -1. The count sound plays once the value after the decrement
    /// is 4.
    /// </summary>
    IEnumerator TimerCo()
    {
        while (LevelTime >= 0)
        {
            yield return new WaitForSeconds(1);
            Timer.text = LevelTime--.ToString("0");
            if(LevelTime == 4)
            {
                countAudio.PlayOneShot(CountClip);
            }
              // Starts the basket animation when the countdown passes BasketTime, at the level's
              // speed. Example: RefLevelTime 40 gives BasketTime 32.
              if(LevelTime == BasketTime && NextClick)
            {
                
                Basket.GetComponent<Animator>().enabled = true;
                Basket.GetComponent<Animator>().Play("BasketAnim",0,0f);
                Basket.GetComponent<Animator>().speed = BasketSpeed;
            }    
        }
        Timer.text = "time up";
        onDrag.TimeUp = false;
        // completeFlag keeps the completion branch from running twice within a level.
        if (completeFlag && ScoreCount >= Target)
        {
           GoalArea.GoalFlag = false;
            onDrag.TimeUp = false;
            StopAllCoroutines();
            completeFlag = false;
            scoreFlag = false;
            LevelComplete.SetActive(true);
            Analytics.CustomEvent("LevelComplete", new Dictionary<string, object>
            {
                 { "Time",RefLevelTime }
            });
            LevelCFlag = true;
            MainAudio.volume = 0;
             SecondAudio.PlayOneShot(LevelComSound);
            CompleteScore.text = ScoreCount.ToString();
            // NumberToAdd grows by 5 only while the result stays below 55, so it stops at 50. From
            // the defaults: 35 makes the target 75, then 40 makes it 115, 45 makes 160, 50 makes
            // 210, and after that +50 each level.
            if(NumberToAdd + 5 < 55)
            {
            NumberToAdd +=5;
            }
            RefTarget += NumberToAdd;
            Target = RefTarget;
             CompleteNextTarget.text = Target.ToString();
              Invoke("AdsShow", 2);
           }
          else if (OneTime)
            {
                OneTime = false;
                scoreFlag = false;
                BeforeFailPanel.SetActive(true);
                BeforeScore.text = ScoreCount.ToString();
                BeforeTimmer.text = string.Empty;
                BeforeWatch.SetActive(true);
                StartCoroutine(TimerCo2());
            }
            else
            {
                // Final fail. Best score is updated, and "Coins" is overwritten with this round's
                // award (ScoreCount * 2, so 23 points gives 46) before that award is added to
                // TotalCoins.
                if (PlayerPrefs.GetInt("BestScore") < ScoreCount)
                {
                    PlayerPrefs.SetInt("BestScore", ScoreCount);
                }
                FailScore.text = ScoreCount.ToString();
                FailBestScore.text = PlayerPrefs.GetInt("BestScore").ToString();
                if (ScoreCount > 0)
                {
                    PlayerPrefs.SetInt("Coins", ScoreCount * 2);
                    FailCoins.text = PlayerPrefs.GetInt("Coins").ToString();
                    Debug.Log("rewarded coins " + PlayerPrefs.GetInt("Coins"));
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + PlayerPrefs.GetInt("Coins"));
                }
                LevelFail.SetActive(true);
                LevelCFlag = false;
                PlayerPrefs.SetInt("RateUs", 0);
                Invoke("AdsShowFailT",2);
            }
    }
    void AdsShow()
    {
        Debug.Log("in ads show");
        Ads.LevelCompleteOrPauseAdsCall();
    }
    /// <summary>
    /// Logs the fail with time and coins, shows an ad, then slows time to 0.001. Start, NextLevel
    /// and Home put it back to 1.
    /// </summary>
    void AdsShowFailT()
    {
            Analytics.CustomEvent("LevelFail", new Dictionary<string, object>
            {
                 { "Time",RefLevelTime },
                  { "CoinsAwarded",PlayerPrefs.GetInt("Coins") },
                   { "TotalCoins",PlayerPrefs.GetInt("TotalCoins") }
            });
        Debug.Log("in ads show");
        Ads.LevelCompleteOrPauseAdsCall();
        Time.timeScale = 0.001f;
    }
    /// <summary>
    /// Counts BeforeTimmer from TimeToFail down to 0, one step per second. If TIMEER2 is still set
    /// at the end, it applies the fail; BeforeFlag and AddTime clear TIMEER2.
    /// </summary>
    IEnumerator TimerCo2()
    {
       
        while (TimeToFail >= 0 && TIMEER2)
        {
            Debug.Log("in timmer 2");
            yield return new WaitForSeconds(1);
                BeforeTimmer.text = TimeToFail--.ToString("0");
              
        }
            // failFlag keeps the fail result from being applied twice.
            if (failFlag && TIMEER2)
            {
                failFlag = false;
                 scoreFlag = false;
                BeforeTimmer.text="time up";
                onDrag.TimeUp = false;
                // Leaves "time up" on screen for 2 seconds before the fail panel.
                yield return new WaitForSeconds(2);
                if (PlayerPrefs.GetInt("BestScore") < ScoreCount)
                {
                    PlayerPrefs.SetInt("BestScore", ScoreCount);
                }
                FailScore.text = ScoreCount.ToString();
                FailBestScore.text = PlayerPrefs.GetInt("BestScore").ToString();
                if (ScoreCount > 0)
                {
                    PlayerPrefs.SetInt("Coins", ScoreCount * 2);
                    Debug.Log("rewarded coins " + PlayerPrefs.GetInt("Coins"));
                    FailCoins.text = PlayerPrefs.GetInt("Coins").ToString();
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + PlayerPrefs.GetInt("Coins"));
                }
                LevelFail.SetActive(true);
                LevelCFlag = false;
                PlayerPrefs.SetInt("RateUs", 0);
               
                Invoke("AdsShowFailT",2);
            }
    }
    /// <summary>
    /// The training offer countdown. If TIMMER3 is still set when it runs out, the video option is
    /// hidden and the menu is shown.
    /// </summary>
    IEnumerator TimerCo3()
    {
       
        while (TimeToFail >= 0 && TIMMER3)
        {
            Debug.Log("in timmer 2");
            yield return new WaitForSeconds(1);
                Traningtext.text = TimeToFail--.ToString("0");
              
        }
        if(TIMMER3)
        {
                TraningVideo.SetActive(false);
                TraningMenu.SetActive(true);
        }

    }

public void Envoff()
{
    Environment2[PlayerPrefs.GetInt("Environment")].SetActive(false);
}
    /// <summary>
    /// Player 1's turn: a 3-second name banner, a 1-second pause, then shooting opens for OneVsTime
    /// + 1 seconds. The name text is joined straight onto "Turn".
    /// </summary>
    IEnumerator Player1textTimmer()
    {
        Player1 = true;
        Player2 = false;
        TargetScoreText.text = "P1 Score";
        PlayerTurnText.text = PlayerPrefs.GetString("Player1Name")+ "Turn";
        yield return new WaitForSeconds(3);
        PlayerTurn.SetActive(false);
        yield return new WaitForSeconds(1);
        onDrag.TimeUp = true;
         int FailTime = OneVsTime;
        while (FailTime >= 0)
        {
            Debug.Log("in timmer 2");
            yield return new WaitForSeconds(1);
                Timer.text =FailTime--.ToString("0");
            if(FailTime == 4)
            {
                countAudio.PlayOneShot(CountClip);
            }
        }
         onDrag.TimeUp = false;
         scoreFlag = false;
             // Moves the turn's points into Player1Score and zeroes the counter, so player 2
             // starts from 0.
             Player1Score =  ScoreCount;
             ScoreCount = 0;
             Score.text = ScoreCount.ToString();
        PlayerTurn.SetActive(true);
        PlayerTurnText.text = PlayerPrefs.GetString("Player2Name")+ "Turn And Score To Beat Is "+Player1Score.ToString();
        yield return new WaitForSeconds(2);
        Environment[PlayerPrefs.GetInt("Environment")].GetComponent<Animator>().enabled = true;
        Environment[PlayerPrefs.GetInt("Environment")].GetComponent<Animator>().SetBool("flag",false);
        PlayerTurnText.text = PlayerPrefs.GetString("Player2Name")+ "Turn And Score To Beat Is "+Player1Score.ToString();
        // Waits 10 seconds in all after the handover text before player 2's turn starts.
        yield return new WaitForSeconds(10);
        StartCoroutine(Player2textTimmer());

    }
    IEnumerator Player2textTimmer()
    {
         Player1 = false;
        Player2 = true;
        TargetScoreText.text = "P1 Score";
        TargetScore.text = Player1Score.ToString();
        PlayerTurnText.text = PlayerPrefs.GetString("Player2Name")+ "Turn And Score To Beat Is "+Player1Score.ToString();
        yield return new WaitForSeconds(2);
        PlayerTurn.SetActive(false); 

         onDrag.TimeUp = true;
         // scoreFlag was cleared at the end of player 1's turn and must be raised again, or player
         // 2's goals would not count.
         scoreFlag = true;
         // Same countdown as player 1: OneVsTime + 1 seconds, with the count sound at 4.
         int FailTime = OneVsTime;
        while (FailTime >= 0)
        {
            Debug.Log("in timmer 2");
            yield return new WaitForSeconds(1);
                Timer.text =FailTime--.ToString("0");
            if(FailTime == 4)
            {
                countAudio.PlayOneShot(CountClip);
            }
        }
        onDrag.TimeUp = false;
        scoreFlag = false;
        Player2Score =  ScoreCount;
        ScoreCount = 0;
        Score.text = ScoreCount.ToString();
        PlayerTurn.SetActive(true);
        TargetScore.text = 0.ToString();
        // Only one of the three comparisons can be true, so exactly one result line is written.
        if(Player1Score > Player2Score)
        {
       PlayerTurnText.text =  PlayerPrefs.GetString("Player1Name")+ "Win The Game By "+Player1Score+"/"+Player2Score;
        }
         if(Player2Score > Player1Score)
        {
       PlayerTurnText.text =  PlayerPrefs.GetString("Player2Name")+ "Win The Game By "+Player2Score+"/"+Player1Score;
        }
         if(Player1Score == Player2Score)
        {
       PlayerTurnText.text = "Draw "+Player1Score+"/"+Player2Score;
        }
         MainAudio.volume = 0;
          SecondAudio.PlayOneShot(LevelComSound);
          OneVsButon.SetActive(true);
          Invoke("AdsShow", 2);
    }
    /// <summary>
    /// Continue after the second chance: 10 more seconds. OneTime is already false, so another
    /// timeout goes straight to the final fail. Clearing TIMEER2 makes a TimerCo2 that is still
    /// running leave its loop without failing.
    /// </summary>
    public void AddTime()
    {
        LevelTime = 10;
        StopCoroutine(TimerCo());
        StopCoroutine(TimerCo2());
        StartCoroutine(TimerCo());
        failFlag = true;
        scoreFlag = true;
        onDrag.TimeUp =true;
        BeforeCon.SetActive(false);
        BeforeFailPanel.SetActive(false);
        TIMEER2 = false;
    }
    /// <summary>
    /// Refills training to 25 shots and saves them. TraningVideoFlag stays cleared, so the next
    /// time shots reach zero the menu opens directly.
    /// </summary>
    public void Add25Balls()
    {
        TranningShots = 25;
        PlayerPrefs.SetInt("TotalShots",TranningShots);
        Timer.text = TranningShots.ToString();
        // Clearing failFlag here blocks the level-fail branch in TimerCo2 from running.
        failFlag = false;
        scoreFlag = true;
        onDrag.TimeUp =true;
        TraningFail.SetActive(false); 
        TIMMER3 = true;
    }
    /// <summary>
    /// Sets up the next level. Basket speed rises by 0.2, and level time drops by 5 down to a floor
    /// of 25 (45, 40, 35, 30, 25, then 25). The achievement is reported on every NextLevel call
    /// once the floor is reached, if the user is signed in.
    /// </summary>
    public void NextLevel()
    {
        TimeToFail = 10;
        TIMEER2 = true;
         BasketSpeed += 0.2f;
        Basket.GetComponent<Animator>().StopPlayback();
        Basket.GetComponent<Animator>().enabled = false;
        Basket.transform.position =  new Vector3(BasketXpos,Basket.transform.position.y,Basket.transform.position.z);
         NextClick = true;
        if (RefLevelTime - 5 >= 25)
        {
              RefLevelTime -= 5;
       }
            if(RefLevelTime == 25)
            {
                  if (Social.localUser.authenticated)
                {
               PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID", 100.00, (bool success) => {
                } );
                }
            }
            LevelTime = RefLevelTime;
            // The basket starts moving 8 seconds into the level, e.g. at 32 for a 40-second level.
            BasketTime = RefLevelTime - 8;
            TargetScore.text = Target.ToString("0");
            LevelComplete.SetActive(false);
            MainAudio.volume = 0.2f;
           
            StartCoroutine(TimerCo());
          completeFlag = true;
        onDrag.TimeUp = true;
        Time.timeScale = 1;
        scoreFlag = true;
        GoalArea.GoalFlag = true;
        OneTime = true;
    }
    /// <summary>
    /// Slows time to 0.0001 instead of stopping it. Trigger is cleared so it does not carry into
    /// the next goal's scoring.
    /// </summary>
    public void PauseGame()
    {
        Ads.ShowTopCentreBanner();
        Ads.LevelCompleteOrPauseAdsCall();
        PausePannel.SetActive(true);
        onDrag.Trigger = false;
        Time.timeScale = 0.0001f;
    }
    /// <summary>
    /// Static fields survive the scene reload, so difficulty, score and flags are reset to the
    /// LevelSelection values and defaults before "SampleScene" loads.
    /// </summary>
    public void RestartGame()
    {
        TIMEER2 = true;
        LevelTime = LevelSelection.RemoteLevelTime;
        Target = LevelSelection.RemoteLevelTarget;
        RefLevelTime = LevelSelection.RemoteLevelTime;
        RefTarget = LevelSelection.RemoteLevelTarget;
        OneTime = true;
        NumberToAdd = 30;
        ScoreCount =0;
         BasketSpeed = 0.8f;
        failFlag =true;
        completeFlag =true;
        scoreFlag = true;
        OneTime =true;
        onDrag.TimeUp = true;
        GoalArea.GoalFlag = true;
        NextClick = false;
         SceneManager.LoadScene("SampleScene");
    }
    public void ResumeGame()
    {
        PausePannel.SetActive(false);
        onDrag.Trigger = false;
        Time.timeScale = 1;
    }
    /// <summary>
    /// In mode 1, coins are paid only if a level was completed in this run and the score is
    /// positive. The best score is updated in every mode.
    /// </summary>
    public void Home()
    {
        TIMEER2 = true;
        if (PlayerPrefs.GetInt("GameMode") == 1)
        {
            if (LevelCFlag && ScoreCount > 0)
            {
                PlayerPrefs.SetInt("Coins", ScoreCount * 2);
                Debug.Log("rewarded coins " + PlayerPrefs.GetInt("Coins"));
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + PlayerPrefs.GetInt("Coins"));
            }
        }
         if (PlayerPrefs.GetInt("BestScore") < ScoreCount)
                {
                    PlayerPrefs.SetInt("BestScore", ScoreCount);
                }

        Ads.RemoveTopCentreBanner();
        SceneManager.LoadScene("Menu");
        Time.timeScale = 1;
    }
}
