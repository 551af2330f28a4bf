// One test a job of the example's scenes, played through typed commands as a player would.
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    [Fact]
    public void SplashOpensTheMenuAfterThreeSeconds()
    {
        // At 2.9 s the splash still shows; one more 0.2 s, to 3.1 s, must find Scene01, so the
        // switch comes at three seconds.
        Game.Start("Splash", "wait 2.9");
        Assert.Equal("Splash", Engine.SceneName);
        Game.Play("wait 0.2");
        Assert.Equal("Scene01", Engine.SceneName);
    }

    [Theory]
    [InlineData("OnJackClicked", "JacknJill")]
    [InlineData("OnTeapotClicked", "teapotscene")]
    [InlineData("OnTwinkleClicked", "Twinkle")]
    [InlineData("OnHickoryClicked", "HickoryDickory")]
    public void MenuButtonOpensItsRhyme(string button, string scene)
    {
        // Each handler, run by name, loads its rhyme at once, with no wait.
        Game.Start("Scene01", "call " + button);
        Assert.Equal(scene, Engine.SceneName);
    }

    [Fact]
    public void AnalyticsObjectIsMadeOnce()
    {
        // A second load of Scene01 after a frame must still leave just one object tagged
        // analytics.
        Game.Start("Scene01", "wait 0.1", "load Scene01", "wait 0.1");
        Assert.Single(Engine.SceneObjects(), go => go.tag == "analytics");
    }

    [Fact]
    public void BulbulPausesResumesAndShowsAds()
    {
        Game.Start("Bulbul ka bacha", "wait 0.1");
        Assert.Equal(1, MobileAds.Requests("banner"));
        // A pause shows its panel, hides the play panel, stops time, mutes the listener and stops
        // the music.
        Game.Play("click PauseButton");
        Assert.True(Game.Find("PausePanel").activeSelf);
        Assert.False(Game.Find("PlayPanel").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(Game.Get<AudioSource>("BulbulMusic").isPlaying);
        // Resume then Escape is the second pause, and it gives the one interstitial request.
        Game.Play("call OnResumeBtn", "key Escape");
        Assert.True(BubllUiController.gamepaused);
        Assert.Equal(1, MobileAds.Requests("interstitial"));
        Game.Play("call OnResumeBtn");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.Get<AudioSource>("BulbulMusic").isPlaying);
        // Restart must destroy this object; a destroyed object compares equal to null.
        GameObject before = Game.Find("UiController");
        Game.Play("call OnRestart");
        Assert.True(before == null);
        Assert.Equal("Bulbul ka bacha", Engine.SceneName);
        Game.Play("call OnNext");
        Assert.Equal("Nani teri morni", Engine.SceneName);
        // A fresh run paused once and sent home reaches the menu with time running and the
        // back-pressed flag set.
        Game.Start("Bulbul ka bacha", "wait 0.1", "click PauseButton", "call OnHomeBtn");
        Assert.Equal("Scene01", Engine.SceneName);
        Assert.Equal(1, MobileAds.Requests("interstitial"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(StaticVariables.isBackPressed);
    }

    [Fact]
    public void BulbulTapsAnimateTheScene()
    {
        // A second after the pond tap the ducks swim: Duck2 is in Duck5_ and left of x 46.
        Game.Start("Bulbul ka bacha", "wait 0.1", "tap pond", "wait 1");
        Assert.True(Game.Get<DuckManager>("DuckManager").enabled);
        Assert.Equal("Duck5_", Game.Get<Animator>("Duck2").State);
        Assert.True(Game.X("Duck2") < 46);
        Game.Play("tap Hen1");
        Assert.Equal("Duck4_", Game.Get<Animator>("Hen1").State);
        Assert.Equal("DuckIdle", Game.Get<Animator>("Duck2").State);
        // The smoke tap shows the smoke, the tree tap leaves two Leaf objects, and the third cloud
        // starts its own lightning.
        Game.Play("tap smoke_1");
        Assert.True(Game.Get<Renderer>("smoke_1").enabled);
        Game.Play("tap tree");
        Assert.Equal(2, Engine.SceneObjects().Count(go => go.name.StartsWith("Leaf")));
        Game.Play("tap DarkCloud3");
        Assert.True(Game.Get<ParticleSystem>("Lightening3").isPlaying);
        Assert.False(Game.Find("Hand").activeSelf);
        // The strings show in turn: just after the tap only the first, by 0.6 s the fourth, and by
        // 0.8 s the first is hidden again.
        Game.Play("call OnBulbulTap");
        Assert.True(Game.Find("MusicString1").activeSelf);
        Assert.False(Game.Find("MusicString2").activeSelf);
        Game.Play("wait 0.6");
        Assert.True(Game.Find("MusicString4").activeSelf);
        Game.Play("wait 0.2");
        Assert.False(Game.Find("MusicString1").activeSelf);
        // Pond taps 7, 7 and 5 seconds apart must leave Duck2 between x 30 and 45.
        Game.Start("Bulbul ka bacha", "wait 0.1", "tap pond", "wait 7", "tap pond", "wait 7", "tap pond", "wait 5");
        Assert.InRange(Game.X("Duck2"), 30f, 45f);
    }

    [Fact]
    public void NaniPausesAndEndsWithGameOver()
    {
        Game.Start("Nani teri morni", "wait 1", "click PauseButton");
        Assert.True(Game.Find("PausePanel").activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Once resumed, 121 more seconds bring game over: the panel is shown, the pause button
        // hidden and time stopped; Escape then opens no pause panel.
        Game.Play("call OnResumeBtn", "wait 121");
        Assert.True(Game.Find("GameOverPanel").activeSelf);
        Assert.False(Game.Find("PauseButton").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Game.Play("key Escape");
        Assert.False(Game.Find("PausePanel").activeSelf);
        // Next loads the following rhyme with time running; a second in, Walker is right of x -20.
        Game.Play("call OnNext", "wait 1");
        Assert.Equal("Lakri ki Kaathi", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.X("Walker") > -20);
    }

    [Fact]
    public void AnimalsWalkAndStopAtTheirMarks()
    {
        // Ten seconds in, the elephant's controller is off near x -15.75, the giraffe and ostrich
        // stand idle near -31 and -18.5, and the frog is near 18.
        Game.Start("Nani teri morni", "wait 10");
        Assert.False(Game.Get<ElephantController>("Elephant").enabled);
        Assert.InRange(Game.X("Elephant"), -16f, -15.5f);
        Assert.Equal("Idle", Game.Get<Animator>("Giraffe").State);
        Assert.InRange(Game.X("Giraffe"), -31.2f, -30.8f);
        Assert.Equal("OstrichIdle", Game.Get<Animator>("Ostrich").State);
        Assert.InRange(Game.X("Ostrich"), -18.7f, -18.3f);
        Assert.InRange(Game.X("Frog"), 17.9f, 18.1f);
    }

    [Fact]
    public void CamerasZoomOutThenFollowInTheirWindows()
    {
        // At 0.5 s the zoom is under way, with the size strictly between 10 and 18; by 4 s it is
        // 18 to three decimals with the camera at x 0, and by 34 s the camera follows the elephant
        // exactly.
        Game.Start("Nani teri morni", "wait 0.5");
        Assert.InRange(Camera.main.orthographicSize, 10.01f, 17.99f);
        Game.Play("wait 3.5");
        Assert.Equal(18, Camera.main.orthographicSize, 3);
        Assert.Equal(0, Game.X("Main Camera"));
        Game.Play("wait 30");
        Assert.Equal(Game.X("Elephant"), Game.X("Main Camera"));

        // In the next rhyme, at 35 s the camera trails Walker by at most 0.2 units.
        Game.Start("Lakri ki Kaathi", "wait 35");
        Assert.InRange(Game.X("Main Camera"), Game.X("Walker") - 0.2f, Game.X("Walker"));
    }

    [Fact]
    public void UnderwaterSceneRunsOnTheMusicsTime()
    {
        Game.Start("Fish", "wait 6.1");
        Assert.Equal(1, Game.Get<Animator>("Girl").GetInteger("State"));
        // By 32.1 s taps reach the octopus and the crocodile, set their states and put up the
        // Touch label.
        Game.Play("wait 26", "tap Octopus", "tap Crocodile");
        Assert.Equal("MyOctopus", Game.Get<Animator>("Octopus").State);
        Assert.True(Game.Get<Animator>("Octopus").enabled);
        Assert.Equal("MyCrocodile", Game.Get<Animator>("Crocodile").State);
        Assert.Contains("Touch ", GUI.labels);
        // Volcano shows smoke, plays its sound and logs a vibration; Tower shows the light.
        Game.Play("tap Volcano", "tap Tower");
        Assert.True(Game.Find("Smoke").activeSelf);
        Assert.True(Game.Get<AudioSource>("Volcano").isPlaying);
        Assert.Contains("Handheld.Vibrate", Game.Output.ToString());
        Assert.True(Game.Find("Light").activeSelf);
        Game.Play("click PauseButton");
        // The music source's time, read after pausing, must be unchanged two seconds later.
        float held = Game.Get<AudioSource>("GameController").time;
        Game.Play("wait 2");
        Assert.True(Game.Find("PausePanel").activeSelf);
        Assert.Equal(held, Game.Get<AudioSource>("GameController").time);
        // About 40 s after resuming comes game over with time stopped; restart reloads Fish, runs
        // time again and hides the panel.
        Game.Play("call OnResumeBtn", "wait 40");
        Assert.True(Game.Find("GameOverPanel").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Game.Play("call OnRestart");
        Assert.Equal("Fish", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.Find("GameOverPanel").activeSelf);
    }

    [Fact]
    public void RhymePauseMenuButtonsWork()
    {
        Game.Start("Twinkle", "wait 0.1", "click PauseButton");
        Assert.True(Game.Find("PausePanel").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Game.Play("call Resumebtn");
        Assert.False(Game.Find("PausePanel").activeSelf);
        Assert.Equal(1, Time.timeScale);
        GameObject before = Game.Find("GameManager");
        // Restart destroys the old GameManager and reloads Twinkle with the listener volume at 1,
        // although a pause came just before.
        Game.Play("click PauseButton", "call OnRestart", "wait 0.1");
        Assert.Equal("Twinkle", Engine.SceneName);
        Assert.True(before == null);
        Assert.Equal(1, AudioListener.volume);
        Game.Play("call Onnext");
        Assert.Equal("Mcdonald", Engine.SceneName);
        // Escape pauses Mcdonald; home from there reaches the menu with time running.
        Game.Play("key Escape", "call Onhome");
        Assert.Equal("Scene01", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void DrawsALineOnlyInTheDrawArea()
    {
        // The index is static, so each drawing test sets it before starting.
        Tool.selectedContentIndex = 0;
        // Four pointer points, one of them repeated, must give three positions, with 2 2 at index
        // 1.
        Game.Start("Drawing", "wait 0.1", "call DrawAreaPointerEnter", "down 1 1", "move 2 2", "move 2 2", "move 3 1", "up");
        LineRenderer line = Game.Get<LineRenderer>("Line");
        Assert.Equal("DrawContents", line.transform.parent.name);
        Assert.Equal(3, line.positionCount);
        Assert.Equal(new Vector3(2, 2, 0), line.GetPosition(1));
        // Index 0 draws with full red, width 0.3 and the material named PencilTool.
        Assert.Equal(1, line.startColor.r);
        Assert.Equal(0.3f, line.startWidth);
        Assert.Equal("PencilTool", line.material.name);
        Assert.Equal(new Vector3(3, 1, 0), Game.Find("Cursor").transform.position);
        // Outside the draw area a press draws nothing, so DrawContents keeps its one child, but
        // the cursor still moves to -2 -2.
        Game.Play("call DrawAreaPointerExit", "down -2 -2", "up");
        Assert.Equal(1, Game.Find("DrawContents").transform.childCount);
        Assert.Equal(new Vector3(-2, -2, 0), Game.Find("Cursor").transform.position);
    }

    [Fact]
    public void StampsThePickedContent()
    {
        Tool.selectedContentIndex = 0;
        // A line drawn first lets the stamp's sorting order be checked above it; the Heart stamp
        // goes at 1 1 under DrawContents.
        Game.Start("Drawing", "wait 0.1", "call DrawAreaPointerEnter", "down 0 0", "up",
            "call ToolClickEvent StampTool", "click Heart", "tap 1 1");
        GameObject stamp = Game.Find("Stamp");
        Assert.Equal("DrawContents", stamp.transform.parent.name);
        Assert.Equal(new Vector3(1, 1, 0), stamp.transform.position);
        SpriteRenderer sprite = stamp.GetComponent<SpriteRenderer>();
        Assert.Equal("Heart", sprite.sprite.name);
        Assert.True(sprite.sortingOrder > Game.Get<LineRenderer>("Line").sortingOrder);
        // Euler z lies in 0..360, so at most 14 or at least 345 means a tilt from -15 to 14
        // degrees.
        float tilt = stamp.transform.rotation.eulerAngles.z;
        Assert.True(tilt <= 14 || tilt >= 345, "tilt " + tilt);
    }

    [Fact]
    public void PicksToolColourAndThickness()
    {
        Tool.selectedContentIndex = 0;
        Game.Start("Drawing", "wait 0.1", "call ToolClickEvent WaterColorTool");
        Transform bar = Game.Find("ToolContents").transform;
        // The water colour tool shows four contents, with itself opaque and the pencil dimmed.
        Assert.Equal(4, bar.Cast<Transform>().Count(t => t.gameObject.activeSelf));
        Assert.True(Game.Find("WaterColorTool").GetComponent<Image>().color.a == 1);
        Assert.True(Game.Find("PencilTool").GetComponent<Image>().color.a < 1);
        // Blue is index 2; it tints Thin full blue and is itself marked opaque.
        Game.Play("click Blue");
        Assert.Equal(2, Tool.selectedContentIndex);
        Assert.Equal(1, Game.Get<Image>("Thin").color.b);
        Assert.True(Game.Get<Image>("Blue").color.a == 1);
        Game.Play("call ThicknessClickEvent Thick");
        Assert.True(Game.Get<Image>("Thick").color.a == 1);
        Assert.True(Game.Get<Image>("Medium").color.a < 1);
        // With Thick picked the line is 0.6 wide, twice the 0.3 seen before, and uses the water
        // colour material.
        Game.Play("call DrawAreaPointerEnter", "down 0 0", "up");
        Assert.Equal(0.6f, Game.Get<LineRenderer>("Line").startWidth);
        Assert.Equal("WaterColorTool", Game.Get<LineRenderer>("Line").material.name);
        // The eraser cursor shows its own sprite; the pencil's cursor shows the picked content,
        // Blue.
        Game.Play("call ToolClickEvent EraserTool", "call DrawAreaPointerEnter");
        Assert.Equal("EraserTool", Game.Get<SpriteRenderer>("Cursor").sprite.name);
        Game.Play("call ToolClickEvent PencilTool", "call DrawAreaPointerEnter");
        Assert.Equal("Blue", Game.Get<SpriteRenderer>("Cursor").sprite.name);
    }

    [Fact]
    public void CleansTheScreenThroughTheDialog()
    {
        // Show triggers On and Running; CleanScreen leaves DrawContents empty, and Hide triggers
        // Off and clears visible.
        Game.Start("Drawing", "wait 0.1", "call DrawAreaPointerEnter", "down 0 0", "move 1 1", "up", "call Show");
        Assert.True(Game.Get<Animator>("ConfirmDialog").IsTriggered("On"));
        Assert.True(Game.Get<Animator>("whiteArea").IsTriggered("Running"));
        Game.Play("call CleanScreen", "call Hide");
        Assert.True(Game.Get<Animator>("ConfirmDialog").IsTriggered("Off"));
        Assert.False(Game.Get<ConfirmDialogcoloranddrawing>("ConfirmDialog").visible);
        Assert.Equal(0, Game.Find("DrawContents").transform.childCount);
    }

    [Fact]
    public void OneColouringSoundAcrossLoads()
    {
        Game.Start("Drawing", "wait 0.1", "load Drawing", "wait 0.1");
        Assert.Single(Engine.SceneObjects(), go => go.GetComponent<AudioSourcescoloranddrawing>() != null);
        // Two 0.1 s waits add up to 0.2 s; a time above 0.15 s holds only if the sound from the
        // first load kept playing, since one restarted at the reload would have about 0.1 s.
        Assert.True(Game.Get<AudioSource>("AudioSources").time > 0.15f);
    }

    [Fact]
    public void BackgroundFillsTheCameraView()
    {
        Game.Start("Bulbul ka bacha", "wait 0.1");
        Vector3 scale = Game.Find("Background").transform.localScale;
        // 50·1920/1080/20 ≈ 4.444 and 50/10 = 5, compared to three decimals.
        Assert.Equal(50f * 1920 / 1080 / 20, scale.x, 3);
        Assert.Equal(50f / 10, scale.y, 3);
    }

    [Fact]
    public void CollisionsLogAndTurn()
    {
        // Hitting Jack writes the log line, and after both contacts the ball faces 180 degrees
        // about y.
        Game.Start("JacknJill", "wait 0.1", "collide ball Jack", "collide ball Box");
        Assert.Contains("Ball collided....", Game.Output.ToString());
        Assert.Equal(180, Game.Find("ball").transform.rotation.eulerAngles.y, 3);
    }
}
