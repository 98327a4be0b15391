/*
 * Plays the Level scene through UnityPlayer commands and checks the state that the game's scripts
 * leave behind. The tests cover the setup of a level, turning the map by keys and touches, and the
 * countdown to a loss. They also check a win within or over the target time, the buttons that
 * restart or move on, the bonus ad and the particles, which still run while the game is stopped.
 * The expected numbers come from Scenes, where level n gets 15 + 5n seconds and a 5 + 2n second
 * target.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LevelTests : Play
{
    [Fact]
    public void LevelSetsUpItsMapTutorialHoleAndClock()
    {
        UnityPlayer.Start();
        // Both are set to the wrong values on purpose, so the assertion below shows that starting
        // a level puts them back.
        Time.timeScale = 0;
        configGame.disableMoveMap = true;
        Run("click Menu StartLevel1");
        // Only the instantiated copy of the level counts, because Host.Prefab kept the prefabs out
        // of Host.objects.
        Assert.Equal("level1(Clone)", Assert.Single(Host.objects, o => o.name.StartsWith("level")).name);
        Assert.NotNull(GameObject.Find("Tutorial"));
        Assert.Equal((1f, false), (Time.timeScale, configGame.disableMoveMap));
        Assert.Equal("(0, -5, -3)", At("hole").ToString());
        // For level 1, 15 + 5·1 gives 20 and 5 + 2·1 gives 7.
        Assert.Equal((20f, 7f), (touchHole.levelTime, configLevels.LevelTopTime));

        Level(20);
        Assert.Null(GameObject.Find("Tutorial"));
        Assert.Equal("(0, -13.5, -3)", At("hole").ToString());
    }

    [Fact]
    public void ArrowsAndTouchesTurnTheMapAndGravity()
    {
        Level(1);
        Run("key LeftArrow 1");
        // One second of LeftArrow turns the Map to -120°, and the Gravity child at (0, -9.81) then
        // lies at x = 9.81·sin(-120°) ≈ -8.5.
        Assert.Equal(-120, Get<Transform>("Map").eulerAngles.z, 2);
        Assert.Equal(-8.5, Physics2D.gravity.x, 1);
        // RightArrow for 1 s brings the Map back to 0, and then a touch on the left half for 0.5 s
        // turns it to -60°.
        Run("key RightArrow 1", "touch 100 100 0.5");
        Assert.Equal(-60, Get<Transform>("Map").eulerAngles.z, 2);
        // A touch at x 700 turns it back to 0, and the touch at y 450 leaves it there.
        Run("touch 700 100 0.5", "touch 100 450 0.5");
        Assert.Equal(0, Get<Transform>("Map").eulerAngles.z, 2);
    }

    [Fact]
    public void LaterLevelsTurnSlowerAndTheCameraFollowsTheBall()
    {
        Level(11);
        Assert.Equal("(0, 0, -10)", At("Camera").ToString());
        Level(14);
        Run("key LeftArrow 1");
        // Level 14 turns 110° in a second where level 1 turns 120°, and only here does the camera
        // sit over the player at (2, 1).
        Assert.Equal(-110, Get<Transform>("Map").eulerAngles.z, 2);
        Assert.Equal("(2, 1, -10)", At("Camera").ToString());
    }

    [Fact]
    public void ClockCountsDownThenStopsTheGame()
    {
        Level(1);
        Run("wait 1");
        // After 60 frames the 20 s of level 1 shows 19 s left.
        Assert.Equal("00:19", Get<Text>("Timer").text);
        Run("wait 20", "key LeftArrow 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("LoseScene", Get<Animator>("LoseScreen").triggers);
        // With timeScale 0, Host makes deltaTime 0, so the held key no longer turns the Map.
        Assert.Equal(0, Get<Transform>("Map").eulerAngles.z);
        Run("key Escape 0.1");
        Assert.Equal(("MainMenu", 1f), (Host.scene, Time.timeScale));
    }

    [Fact]
    public void WinWithinTheTargetOpensTheNextLevelAndUnlocksItsCharacter()
    {
        Level(1);
        Run("wait 2", "hole");
        // A 2 s win beats the 7 s target, so level 2 opens and 2 s is saved as the best time.
        Assert.Equal((2, 2, 2), (configGame.openLevel, PlayerPrefs.GetInt("CompleteLevel"), PlayerPrefs.GetInt("TimeLevel_1")));
        Assert.Equal(new[] { "00:02", "00:07", "00:02", "00:07" }, new[] { "WinTime", "WinTopTime", "CompleteTime", "CompleteTopTime" }.Select(n => Get<Text>(n).text));
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("Character2"), configGame.arrayCharacters[1]));
        Assert.Contains("WinScene", Get<Animator>("WinScreen").triggers);
        // A win within the target uses only the win screen.
        Assert.Empty(Get<Animator>("CompleteScreen").triggers);
        Assert.Null(GameObject.Find("player"));
        Assert.Equal((2, 0f), (configGame.numberLevel, Time.timeScale));
    }

    [Fact]
    public void SlowReplayKeepsTheBestTimeAndUnlocksNothing()
    {
        PlayerPrefs.SetInt("TimeLevel_1", 4);
        PlayerPrefs.SetInt("CompleteLevel", 3);
        UnityPlayer.Start();
        // 10 s is over the 7 s target, so the complete screen shows and the saved 4 s stays the
        // best.
        Run("click Menu StartLevel1", "wait 10", "hole");
        Assert.Equal((3, 4, 0), (configGame.openLevel, PlayerPrefs.GetInt("TimeLevel_1"), PlayerPrefs.GetInt("Character2")));
        Assert.Equal("00:10", Get<Text>("CompleteTime").text);
        Assert.Contains("WinSceneStandart", Get<Animator>("CompleteScreen").triggers);
        Assert.Empty(Get<Animator>("WinScreen").triggers);
        Assert.Equal(2, configGame.numberLevel);
    }

    [Fact]
    public void ReplayNextAndRestartPickTheLevelAndTheThirdRestartShowsAnAd()
    {
        Level(1);
        Run("hole", "click Replay restart");
        // Each hole followed by a restart adds 2 to countRestart, and the third restart below
        // resets it to 0.
        Assert.Equal((1, 2), (configGame.numberLevel, configGame.countRestart));
        Run("hole", "click Next restart");
        Assert.Equal((2, 4), (configGame.numberLevel, configGame.countRestart));
        Run("wait 30", "click Restart restart");
        Assert.Equal((2, 0, 1f), (configGame.numberLevel, configGame.countRestart, Time.timeScale));
        Assert.Equal("Level", Host.scene);
    }

    [Fact]
    public void BonusAdReloadsTheLevelWithTwoMoreSeconds()
    {
        Level(2);
        Run("wait 30");
        Assert.NotNull(GameObject.Find("Bonus"));
        Run("click LoseScreen video");
        // Level 2 gets 25 s and a 9 s target, so both rise by 2 and extraTime is cleared again.
        Assert.Equal((27f, 11f, 0f), (touchHole.levelTime, configLevels.LevelTopTime, configGame.extraTime));
        // With ads not initialized, the Bonus button is gone within a frame.
        Advertisement.isInitialized = false;
        Run("wait 0.1");
        Assert.Null(GameObject.Find("Bonus"));
    }

    [Fact]
    public void ParticlesRunOnUnscaledTimeWhileTheGameStops()
    {
        Level(1);
        Run("hole");
        var before = Get<ParticleSystem>("Particles").time;
        Run("wait 1");
        // timeScale is 0 after the win, so the particles can only have gained the full second from
        // unscaled time.
        Assert.Equal(before + 1, Get<ParticleSystem>("Particles").time, 3);
    }
}
