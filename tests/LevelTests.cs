/*
 * Tests that play a level through scripted commands passed to Run ("call" a method on a scene
 * object, "wait" seconds, "swipe" a direction). Results are checked through the LevelManager,
 * ScreenTouch and InitScript singletons, which objects are shown, the rows returned by
 * Host.Board(), the "Gems" PlayerPrefs value, and the tagged lines such as "[sound]", "[haptic]"
 * and "[ad]" returned by Printed(). Most tests first start level one with "Canvas/Next Again" or
 * call ClearLevelOne; the others first call RestartWith to open another level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// The timer label is compared as text, so every expected count below is a string.
    /// </summary>
    static string Count()
    {
        return Find("Canvas/Main/Time/count").GetComponent<Text>().text;
    }

    [Fact]
    public void AgainStartsPlayTheTutorialAndTheTimer()
    {
        Run("call Canvas/Next Again");

        Assert.True(LevelManager.Instance.IsPlay);
        Assert.True(Shown("Canvas/Panel") && Shown("Canvas/teach") && Shown("Map/teach"));
        Assert.False(Shown("Canvas/Next"));
        // Level one's countdown shows 41 at the start and 40 one waited second later.
        Assert.Equal("41", Count());
        Run("wait 1");
        Assert.Equal("40", Count());
    }

    [Fact]
    public void SlideStopsAtTheWallPaintsItsCropsAndDropsASwipeMadeDuringIt()
    {
        Run("call Canvas/Next Again");
        // Its result is discarded, so the assertion further down reads only what Printed returns
        // after the drags.
        Printed();

        // Both drags return true, yet after the wait row 1 shows only the upward slide, so the
        // left swipe given while the slide was running is not carried out.
        Assert.True(Host.Drag("up"));
        Assert.True(Host.Drag("left"));
        Run("wait 1");

        Assert.Equal("#ggggC#", Host.Board()[1]);
        Assert.Equal("#g###.#", Host.Board()[2]);
        Assert.Equal(2, ScreenTouch.Instance.num);
        Assert.Contains("[haptic] HeavyImpact", Printed());

        // With Vibratory toggled, the left swipe still prints its move sound but no haptic line.
        Run("call CanvasGlobal/Setting Vibratory", "swipe left");
        Assert.Equal("#C....#", Host.Board()[1]);
        string said = Printed();
        Assert.Contains("[sound] move", said);
        Assert.DoesNotContain("[haptic]", said);
    }

    [Fact]
    public void LastCropEndsTheLevelAndOpensLevelPass()
    {
        ClearLevelOne();

        Assert.False(LevelManager.Instance.IsPlay);
        Assert.Contains("[sound] Success", Printed());
        Assert.True(Shown("CanvasGlobal/LevelPass") && Shown("CanvasGlobal/LevelPass/ADdouble"));
        Assert.False(Shown("Canvas/Panel"));
        Assert.Equal(20, InitScript.instance.get);
    }

    [Fact]
    public void DoubleDoublesTheRewardAfterTheAd()
    {
        ClearLevelOne();

        Run("call CanvasGlobal/LevelPass/ADdouble ShowAds");

        Assert.Contains("[ad] rewarded ad watched", Printed());
        Assert.Equal(40, InitScript.instance.get);
        Assert.False(Shown("CanvasGlobal/LevelPass/ADdouble"));
    }

    [Fact]
    public void CollectCreditsTheRewardAndLoadsTheNextLevelLater()
    {
        ClearLevelOne();

        Run("call CanvasGlobal/LevelPass/Collect GetZuan", "wait 1.5");
        Assert.Equal(120, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(1, LevelManager.Instance.currentLevel);

        // Half a second later, at 2 seconds in total, level 2 is loaded.
        Run("wait 0.5");
        Assert.Equal(2, LevelManager.Instance.currentLevel);
        Assert.False(Shown("CanvasGlobal/LevelPass"));
        Assert.True(LevelManager.Instance.IsPlay);
        // Level 2's countdown starts at 40, one below level one's 41.
        Assert.Equal("40", Count());
        Assert.DoesNotContain("[ad] full-screen", Printed());
    }

    [Theory]
    [InlineData(4, false, true)]
    [InlineData(5, false, false)]
    [InlineData(4, true, false)]
    public void FullScreenAdComesBeforeTheNextLevelOnlyOnEvenLevelsAboveThreeWithAdsOn(int levelNumber, bool removed, bool ad)
    {
        AdsManager.SetRemoveAds(removed);
        RestartWith("OpenLevel", levelNumber);
        // "call InitScript win" ends the level without any swipes.
        Run("call Canvas/Next Again", "call InitScript win", "call CanvasGlobal/LevelPass/Collect GetZuan", "wait 2");

        Assert.Equal(ad, Printed().Contains("[ad] full-screen ad shown"));
        // The level advances by one whether or not the ad was shown.
        Assert.Equal(levelNumber + 1, LevelManager.Instance.currentLevel);
    }

    [Fact]
    public void NextLevelReusesThePooledWallsAndRoads()
    {
        ClearLevelOne();
        // Both arrays are kept so that the objects in them can be compared with those of level
        // two.
        var walls = LevelManager.Instance.CubeArr;
        var roads = ScreenTouch.Instance.RoadArr;

        Run("call CanvasGlobal/LevelPass ClosePass", "swipe right");

        Assert.All(walls, wall => Assert.Contains(wall, LevelManager.Instance.CubeArr));
        Assert.Contains(ScreenTouch.Instance.RoadArr[0], roads);
        Assert.Equal("####.C#", Host.Board()[7]);
    }

    [Fact]
    public void ClosePassGoesOnWithoutCreditAndWithTheTimerRunning()
    {
        ClearLevelOne();

        Run("call CanvasGlobal/LevelPass ClosePass", "wait 1");

        Assert.Equal(2, LevelManager.Instance.currentLevel);
        Assert.Equal(100, PlayerPrefs.GetInt("Gems"));
        Assert.True(Shown("Canvas/Panel"));
        // One second into level 2, its countdown is 39, so the timer kept running through the
        // close.
        Assert.Equal("39", Count());
    }

    [Fact]
    public void SkipAdvertComesInAtHalfTheCropsAndItsAdPassesTheLevel()
    {
        Run("call Canvas/Next Again", "swipe up");
        Assert.False(Shown("Canvas/Main/AD_skip"));

        // The advert appears only after the second swipe, at AdSkipPos's x, and after three more
        // seconds it has turned away from a zero z angle.
        Run("swipe left", "wait 1");
        GameObject advert = Find("Canvas/Main/AD_skip");
        Assert.True(advert.activeInHierarchy);
        Assert.Equal(Find("Canvas/Main/AdSkipPos").transform.localPosition.x, advert.transform.localPosition.x);
        Run("wait 3");
        Assert.NotEqual(0f, advert.transform.eulerAngles.z);

        Run("call Canvas/Main/AD_skip ShowAds");
        Assert.True(Shown("CanvasGlobal/LevelPass"));
        Assert.False(advert.activeInHierarchy);
        Assert.False(LevelManager.Instance.IsPlay);
    }

    [Fact]
    public void GemSkipChargesTheLevelsPriceAndLeavesOneTimer()
    {
        Run("call Canvas/Next Again", "call CanvasGlobal/LevelPass GemSkip", "wait 1");
        Assert.Equal(50, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(2, LevelManager.Instance.currentLevel);
        // One second takes exactly one off level 2's 40, so only one countdown is running.
        Assert.Equal("39", Count());

        PlayerPrefs.SetInt("Gems", 300);
        RestartWith("OpenLevel", 10);
        Run("call CanvasGlobal/LevelPass GemSkip");
        Assert.Equal(200, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(11, LevelManager.Instance.currentLevel);
    }

    [Fact]
    public void TimeOutOpensLoseAndCloseLoseReplaysTheLevel()
    {
        // Starting from 41, the count is at about 10 after 31 seconds and shows in red; 10 more
        // seconds run it out.
        Run("call Canvas/Next Again", "swipe up", "wait 31");
        Assert.True(Shown("Canvas/Main/Time/icon_red"));
        Assert.Equal(Color.red, Find("Canvas/Main/Time/count").GetComponent<Text>().color);

        Run("wait 10");
        Assert.False(LevelManager.Instance.IsPlay);
        Assert.Contains("[sound] Failed", Printed());
        Assert.True(Shown("CanvasGlobal/Lose"));
        Assert.False(Shown("Canvas/Panel"));

        Run("call CanvasGlobal/Lose CloseLose", "wait 1");
        Assert.Equal(1, LevelManager.Instance.currentLevel);
        // The replay resets the countdown to 41 and leaves row 1 unpainted.
        Assert.Equal("40", Count());
        Assert.True(LevelManager.Instance.IsPlay && Shown("Canvas/Panel"));
        Assert.Equal("#ggggg#", Host.Board()[1]);

        // The crops painted before the loss count for nothing in the replay.
        Run("swipe up", "swipe left", "swipe down");
        Assert.Equal("#C#####", Host.Board()[7]);
        Assert.True(Shown("CanvasGlobal/LevelPass"));
    }
}
