/*
 * Plays the game through Program.Run as typed commands and checks the screens it returns. All
 * engine and game state is static, so each test begins as a new player, and the tests depend on
 * xUnit running one class's methods one after another. Play chains commands and keeps the last
 * screen, and Shows matches whole lines.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// Plays the game through the start, one test at a time, as a new player each time.
public class GameTests
{
    /// <summary>
    /// Begin clears prefs and builds the Menu; Gameplay's statics are reset by the play command.
    /// </summary>
    public GameTests() => Program.Begin();

    // Runs the commands, separated by ';', and returns the last screen.
    static string Play(string script) =>
        script.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Aggregate("", (screen, line) => Program.Run(line));

    /// <summary>
    /// Times("goal", 3) gives goal;goal;goal; and Play drops the empty entry after the last ';'.
    /// </summary>
    static string Times(string line, int count) => string.Concat(Enumerable.Repeat(line + ";", count));

    /// <summary>
    /// Each text must equal a whole screen line, so Timer: 45 would not match BeforeTimmer: 45.
    /// </summary>
    static void Shows(string screen, params string[] lines) => Array.ForEach(lines, line => Assert.Contains(line, screen.Split('\n')));

    [Fact]
    public void TimedLevelCompletesAtTarget()
    {
        // Each goal scores 4, so ten goals reach the target of 40 and the level completes when
        // time is up.
        Shows(Play("pref Inst 1; play 1; wait 1; goal"), "Timer: 45", "Score: 4", "TargetScore: 40");
        string screen = Play(Times("goal", 9) + "wait 45");
        Assert.Contains("[LevelComplete]", screen);
        Shows(screen, "Timer: time up", "CompleteScore: 40", "CompleteNextTarget: 75");
    }

    [Fact]
    public void MissedTargetOffersContinueThenFailsAndPays()
    {
        // Debug.Log writes to standard error; redirecting it captures the analytics event checked
        // at the end.
        var log = new StringWriter();
        TextWriter error = Console.Error;
        Console.SetError(log);
        string screen = Play("pref Inst 1; pref TotalCoins 100; play 1; goal; goal; wait 47");
        Assert.Contains("[BeforeFailPanel] [BeforeWatch]", screen);
        Shows(screen, "BeforeTimmer: 10", "BeforeScore: 8");
        screen = Play("wait 15");
        Console.SetError(error);
        Assert.Contains("[LevelFail]", screen);
        // A fail pays twice the score: 8 gives 16 coins on top of the 100 set first.
        Shows(screen, "FailScore: 8", "FailBestScore: 8", "FailCoins: 16");
        Shows(Play("prefs"), "BestScore = 8", "TotalCoins = 116");
        Assert.Contains("[TotalCoins, 116]", log.ToString());
    }

    [Fact]
    public void RewardedContinueGivesTenSecondsOnce()
    {
        // With BeforeFlag and VideoN raised, the countdown ends in a continue offer instead of the
        // fail.
        Play("pref Inst 1; play 1; goal; goal; wait 47; set BeforeFlag; set VideoN");
        string screen = Play("wait 15");
        Assert.Contains("[BeforeFailPanel] [BeforeCon] [VideoNot]", screen);
        Assert.DoesNotContain("[LevelFail]", screen);
        // AddTime closes the offer; a third goal makes 12, and the next time-up fails with no
        // second offer.
        screen = Play("click AddTime; goal");
        Assert.DoesNotContain("BeforeFailPanel", screen);
        Shows(screen, "Score: 12");
        screen = Play("wait 12");
        Assert.Contains("[LevelFail]", screen);
        Shows(screen, "FailScore: 12");
    }

    [Fact]
    public void NextLevelsShortenTimeToTwentyFiveAndMoveTheBasket()
    {
        // The goal after completion isn't counted, so the next level starts at 40 against 75.
        Play("pref Inst 1; play 1;" + Times("goal", 10) + "wait 46; goal");
        string screen = Play("click NextLevel; wait 7");
        Shows(screen, "Score: 40", "TargetScore: 75");
        Assert.DoesNotContain("basket:", screen);
        Shows(Play("wait 1"), "Timer: 33", "basket: BasketAnim at speed 1");
        // Each later level, cleared with 13 goals, starts 5 seconds shorter, down to 25.
        foreach (int time in new[] { 35, 30, 25, 25 })
        {
            Assert.Contains("[LevelComplete]", Play(Times("goal", 13) + "wait 40"));
            Shows(Play("click NextLevel; wait 1"), "Timer: " + time);
        }
    }

    [Fact]
    public void InstructionsHoldTheTimerUntilSeen()
    {
        string screen = Play("play 1; wait 3");
        Assert.Contains("[InstructionPannel]", screen);
        // \nTimer: matches only a line starting with Timer.
        Assert.DoesNotContain("\nTimer:", screen);
        Shows(Play("set InstFlag; wait 1"), "Timer: 45");
    }

    [Theory]
    [InlineData(2, 1, "AnnWin The Game By 8/4")]
    [InlineData(1, 2, "BobWin The Game By 8/4")]
    [InlineData(0, 0, "Draw 0/0")]
    public void TwoPlayersScoreOnTheirOwnGoalInTurn(int goals1, int goals2, string result)
    {
        Play("pref Inst 1; pref Player1Name Ann; pref Player2Name Bob; play 2; wait 5;" + Times("goal", goals1));
        string screen = Play("wait 31");
        Shows(screen, "PlayerTurnText: BobTurn And Score To Beat Is " + goals1 * 4);
        // A goal into player one's goal during player two's turn doesn't count, so Score shows
        // only the goal2 shots.
        screen = Play("wait 14; goal;" + Times("goal2", goals2));
        Shows(screen, "Score: " + goals2 * 4, "TargetScoreText: P1 Score", "TargetScore: " + goals1 * 4);
        screen = Play("wait 31");
        Assert.Contains("[PlayerTurn] [OneVsButon]", screen);
        // 2 goals against 1 gives 8 against 4, so Ann wins; 0 against 0 is a draw.
        Shows(screen, "PlayerTurnText: " + result);
    }

    [Fact]
    public void TrainingSpendsSavedShotsAndOffersMore()
    {
        // After one shot the counter and the saved TotalShots both read 69.
        Shows(Play("play 3; shot"), "Timer: 69", "TimmerTextChange: Remaning Shots");
        Shows(Play("prefs"), "TotalShots = 69");
        Assert.Contains("[TraningFail] [TraningVideo]", Play(Times("shot", 69)));
        string screen = Play("wait 12");
        Assert.Contains("[TraningFail] [TraningMenu]", screen);
        Shows(Play("shot"), "Timer: 0");
        Assert.Contains("[BeforeTrain]", Play("set BeforeTranFlag"));
        screen = Play("click Add25Balls");
        Assert.DoesNotContain("TraningFail", screen);
        Shows(screen, "Timer: 25");
        Assert.Contains("[TraningFail] [TraningMenu]", Play(Times("shot", 25)));
        // TotalShots stays at 0 through the menu, so a new training game fails on its first shot.
        screen = Play("click Home; play 3; shot");
        Assert.Contains("[TraningFail] [TraningVideo]", screen);
        Shows(screen, "Timer: 0");
    }

    [Fact]
    public void PauseHoldsTheTimerAndResumeScoresFour()
    {
        string screen = Play("pref Inst 1; play 1; wait 3; click PauseGame; wait 5");
        Assert.Contains("[PausePannel]", screen);
        Shows(screen, "Timer: 43");
        // The 5 paused seconds leave the timer at 43; one second after resuming it reads 42.
        Shows(Play("click ResumeGame; wait 1; goal"), "Timer: 42", "Score: 4");
    }

    [Fact]
    public void RestartGoesBackToTheFirstLevel()
    {
        Play("pref Inst 1; play 1;" + Times("goal", 10) + "wait 46; click NextLevel; goal");
        string screen = Play("click RestartGame; wait 1");
        Assert.DoesNotContain("\nScore:", screen);
        Shows(screen, "Timer: 45", "TargetScore: 40");
    }

    [Fact]
    public void HomePaysACompletedLevelAndTheMenuStartsFresh()
    {
        Play("pref Inst 1; play 1;" + Times("goal", 10) + "wait 46");
        Assert.StartsWith("== Menu", Play("click Home"));
        // A completed level pays twice its score: 40 gives 80 coins.
        Shows(Play("prefs"), "BestScore = 40", "TotalCoins = 80");
        string screen = Play("play 1; wait 1");
        Assert.DoesNotContain("\nScore:", screen);
        Shows(screen, "Timer: 45", "TargetScore: 40");
        // The menu keeps the prefs, so this run's fail adds another 80, making 160.
        Assert.Contains("[LevelFail]", Play(Times("goal", 10) + "wait 45; click NextLevel; wait 55"));
        Play("click Home");
        Shows(Play("prefs"), "TotalCoins = 160");
    }
}
