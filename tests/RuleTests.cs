// The rules, branches and error paths that the jobs rest on.
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void AnalyticsObjectAlreadyThereIsNotCopied()
    {
        // The analytics object is added before the first frame runs, so the scene finds it, logs
        // AlreadyGenerated and makes no copy.
        Game.Start("Scene01");
        new GameObject("Analytics").tag = "analytics";
        Game.Play("wait 0.1");
        Assert.Contains("AlreadyGenerated", Game.Output.ToString());
        Assert.Single(Engine.SceneObjects(), go => go.tag == "analytics");
    }

    [Fact]
    public void EscapeHeldOverFramesIsOnePauseAndEverySecondPauseShowsAnAd()
    {
        Game.Start("Bulbul ka bacha", "wait 0.1");
        // Escape held across 0.2 s of frames counts as one pause, with no ad; the next two pauses
        // take the count to 1 and leave it there, so pauses 1, 2 and 3 give 0, 1 and 1 requests.
        Input.SetKey(KeyCode.Escape, true);
        Player.Wait(0.2f);
        Input.SetKey(KeyCode.Escape, false);
        Game.Play("wait 0.1");
        Assert.Equal(0, MobileAds.Requests("interstitial"));
        Game.Play("call OnResumeBtn", "key Escape");
        Assert.Equal(1, MobileAds.Requests("interstitial"));
        Game.Play("call OnResumeBtn", "key Escape");
        Assert.Equal(1, MobileAds.Requests("interstitial"));
    }

    [Theory]
    [InlineData("DarkCloud1", "Lightening1")]
    [InlineData("DarkCloud2", "Lightening2")]
    [InlineData("DarkCloud3", "Lightening3")]
    public void EachCloudPlaysOnlyItsOwnLightning(string cloud, string lightning)
    {
        // Each cloud starts only its own lightning, which draws on the MovingCharacters layer.
        Game.Start("Bulbul ka bacha", "wait 0.1", "tap " + cloud);
        foreach (string name in new[] { "Lightening1", "Lightening2", "Lightening3" })
            Assert.Equal(name == lightning, Game.Get<ParticleSystem>(name).isPlaying);
        Assert.Equal("MovingCharacters", Game.Get<Renderer>(lightning).sortingLayerName);
    }

    [Fact]
    public void DucksSwimEightSecondsThenRest()
    {
        // Counted from the tap, the manager is still on at 7.8 s and off by 8.1 s, and the ducks
        // then sit at fixed rest points.
        Game.Start("Bulbul ka bacha", "wait 0.1", "tap pond", "wait 7.8");
        Assert.True(Game.Get<DuckManager>("DuckManager").enabled);
        Game.Play("wait 0.3");
        Assert.False(Game.Get<DuckManager>("DuckManager").enabled);
        Assert.Equal(new Vector3(46.4f, -22.4f, 0), Game.Find("Duck2").transform.position);
        Assert.Equal(new Vector3(27, -20.2f, 0), Game.Find("Duck4").transform.position);
        Assert.Equal("DuckIdle", Game.Get<Animator>("Duck4").State);
    }

    [Fact]
    public void TappedHensPlayFiveSecondsAndSmokeShowsTwo()
    {
        // The smoke is seen at 1.8 s and hidden by 2.0 s, and tapping Hen2 leaves Hen1 idle; Hen2
        // plays until 4.8 s and is idle by 5.0 s.
        Game.Start("Bulbul ka bacha", "wait 0.1", "tap Hen2", "tap smoke_1", "wait 1.8");
        Assert.True(Game.Get<Renderer>("smoke_1").enabled);
        Game.Play("wait 0.2");
        Assert.False(Game.Get<Renderer>("smoke_1").enabled);
        Assert.Equal("HenIdle", Game.Get<Animator>("Hen1").State);
        Game.Start("Bulbul ka bacha", "wait 0.1", "tap Hen2", "wait 4.8");
        Assert.Equal("Duck3_", Game.Get<Animator>("Hen2").State);
        Game.Play("wait 0.2");
        Assert.Equal("HenIdle", Game.Get<Animator>("Hen2").State);
    }

    [Fact]
    public void PausedTapsAreIgnored()
    {
        Game.Start("Bulbul ka bacha", "wait 0.1", "click PauseButton", "tap tree");
        Assert.DoesNotContain(Engine.SceneObjects(), go => go.name.StartsWith("Leaf"));
    }

    [Fact]
    public void PausedPoemNeitherEndsNorMovesOn()
    {
        // Two paused seconds change neither the poem time nor its game-over flag.
        Game.Start("Nani teri morni", "wait 1", "click PauseButton");
        float time = Game.Get<PoemManager>("PoemManager").CurrentTime;
        Game.Play("wait 2");
        Assert.False(NaniPoemManager.gameovernani);
        Assert.False(Game.Find("GameOverPanel").activeSelf);
        Assert.Equal(time, Game.Get<PoemManager>("PoemManager").CurrentTime);
    }

    [Fact]
    public void RestartAfterGameOverPlaysThePoemAgain()
    {
        // Restart after game over clears the static flag, hides the panel, runs time and plays the
        // music again.
        Game.Start("Nani teri morni", "wait 121", "call OnRestart", "wait 0.1");
        Assert.False(NaniPoemManager.gameovernani);
        Assert.False(Game.Find("GameOverPanel").activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.Get<AudioSource>("PoemMusic").isPlaying);
        Game.Play("call OnHomeBtn");
        Assert.Equal("Scene01", Engine.SceneName);
    }

    [Fact]
    public void CameraHoldsOutsideItsFollowWindows()
    {
        // From 48 s to 53 s Walker moves about 24 units while the camera stays put.
        Game.Start("Lakri ki Kaathi", "wait 48");
        float held = Game.X("Main Camera"), walker = Game.X("Walker");
        Game.Play("wait 5");
        Assert.Equal(held, Game.X("Main Camera"));
        Assert.InRange(Game.X("Walker"), walker + 23.9f, walker + 24.1f);
    }

    [Fact]
    public void UnderwaterCreaturesAppearInTheirWindow()
    {
        // The crocodile is hidden at 29.8 s and shown in its idle state by 30.1 s, together with
        // the octopus.
        Game.Start("Fish", "wait 29.8");
        Assert.False(Game.Find("Crocodile").activeSelf);
        Game.Play("wait 0.3");
        Assert.True(Game.Find("Crocodile").activeSelf);
        Assert.True(Game.Find("Octopus").activeSelf);
        Assert.Equal("MyCorocIdle", Game.Get<Animator>("Crocodile").State);
    }

    [Fact]
    public void UnderwaterHomeButtonOpensTheMenu()
    {
        // By 70 s the game-over flag is set, and home from there opens the menu with time running
        // again.
        Game.Start("Fish", "wait 70");
        Assert.True(GameControllerUrdu.gameover);
        Game.Play("call OnHomeBtn");
        Assert.Equal("Scene01", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void OutOfRangeContentIndexKeepsTheContentBefore()
    {
        Tool.selectedContentIndex = 0;
        // Yellow's index does not fit the stamp tool, so switching keeps Yellow as both the
        // content and the cursor.
        Game.Start("Drawing", "wait 0.1", "click Yellow", "call ToolClickEvent StampTool");
        GameManagercolor manager = Game.Get<GameManagercolor>("GameManager");
        Assert.Equal("Yellow", manager.currentToolContent.name);
        Assert.Equal("Yellow", manager.currentCursorSprite.name);
    }

    [Fact]
    public void TapOnALineToolLeavesADotInTheLinesColour()
    {
        Tool.selectedContentIndex = 0;
        // A tap without movement leaves one point and a Dot child on the line, at the tap, half
        // the 0.3 width (0.15), coloured green.
        Game.Start("Drawing", "wait 0.1", "click Green", "call DrawAreaPointerEnter", "tap 1 2");
        GameObject dot = Game.Find("Dot");
        Assert.Equal("Line", dot.transform.parent.name);
        Assert.Equal(new Vector3(1, 2, 0), dot.transform.position);
        Assert.Equal(0.3f * 0.5f, dot.transform.localScale.x, 4);
        Assert.Equal(1, dot.GetComponent<SpriteRenderer>().color.g);
        Assert.Equal(1, Game.Get<LineRenderer>("Line").positionCount);
    }

    [Fact]
    public void OnlyTheBallIsLogged()
    {
        // A contact that does not involve the ball logs nothing.
        Game.Start("JacknJill", "wait 0.1", "collide Box Jack");
        Assert.DoesNotContain("Ball collided", Game.Output.ToString());
    }
}
