/*
 * Drives the menu panels with host commands, then checks what is shown, saved in PlayerPrefs or
 * printed. RestartWith saves OpenLevel and starts again, which brings up the rate and share
 * prompts and then checks that they stay closed on a later start.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void SettingsTurnMusicAndHapticsOffAndOnAndOpenPrivacy()
    {
        AudioSource music = Find("Main Camera/Sound").GetComponent<AudioSource>();
        // SoundCon toggles the music. The first call turns it off and the second turns it back on,
        // and each call swaps which of the two icons is shown.
        Run("call Canvas/Main/Setting OpenSet", "call CanvasGlobal/Setting SoundCon");
        Assert.False(music.enabled);
        Assert.True(Shown("CanvasGlobal/Setting/musclose") && !Shown("CanvasGlobal/Setting/musopen"));

        Run("call CanvasGlobal/Setting SoundCon");
        Assert.True(music.enabled);
        Assert.True(Shown("CanvasGlobal/Setting/musopen") && !Shown("CanvasGlobal/Setting/musclose"));

        Run("call CanvasGlobal/Setting Vibratory");
        Assert.True(InitScript.instance.isVibra);
        Assert.True(Shown("CanvasGlobal/Setting/vibclose") && !Shown("CanvasGlobal/Setting/vibopen"));

        Run("call CanvasGlobal/Setting Privacy", "call CanvasGlobal/Setting CloseMenu");
        // Printed returns everything written since the constructor, so the marker may come from
        // either the Privacy call or CloseMenu.
        Assert.Contains("[url]", Printed());
        Assert.False(Shown("CanvasGlobal/Setting"));
    }

    [Fact]
    public void RateOpensAtLevelFourSavesTheStarsShownAndStopsAskingOnceRated()
    {
        RestartWith("OpenLevel", 4);
        Assert.True(Shown("CanvasGlobal/Rate"));

        Run("call CanvasGlobal/Rate evaluate CanvasGlobal/Rate/2");
        Assert.True(Shown("CanvasGlobal/Rate/1/star") && Shown("CanvasGlobal/Rate/2/star"));
        Assert.False(Shown("CanvasGlobal/Rate/3/star"));
        Assert.Equal(2, PlayerPrefs.GetInt("star"));

        Run("call CanvasGlobal/Rate Evaluate");
        Assert.Contains("[rate]", Printed());
        Assert.False(Shown("CanvasGlobal/Rate"));
        // OpenLevel is still 4 on this start, yet the panel stays hidden after rating.
        Restart();
        Assert.False(Shown("CanvasGlobal/Rate"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void EvaluateSavesEveryRatingAsShown(int stars)
    {
        // Pressing star 5 first lights all five, so for smaller ratings the loop also checks that
        // the higher stars are switched back off; a rating of 2 is covered by the previous test.
        Run("call CanvasGlobal/Rate evaluate CanvasGlobal/Rate/5", "call CanvasGlobal/Rate evaluate CanvasGlobal/Rate/" + stars);

        for (int i = 1; i <= 5; i++)
        {
            Assert.Equal(i <= stars, Find("CanvasGlobal/Rate/" + i + "/star").activeSelf);
        }
        Assert.Equal(stars, PlayerPrefs.GetInt("star"));
    }

    [Fact]
    public void ShareOpensAtLevelEightFliesTheGemsClosesAndNeverOpensAgain()
    {
        RestartWith("OpenLevel", 8);
        Assert.True(Shown("CanvasGlobal/Share"));

        Run("call CanvasGlobal/Share Share CanvasGlobal/Share/Image/Gem");
        Assert.Contains("[share]", Printed());
        // Expects the panel to hold 11 children after sharing, that is 8 beyond 3.
        Assert.Equal(8, Find("CanvasGlobal/Share").transform.childCount - 3);
        Run("wait 1.8");
        Assert.False(Shown("CanvasGlobal/Share"));

        // Level 18 is also past the share's opening level, but after one share the panel stays
        // closed.
        RestartWith("OpenLevel", 18);
        Assert.False(Shown("CanvasGlobal/Share"));
    }
}
