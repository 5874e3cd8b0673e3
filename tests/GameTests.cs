/*
 * Tests run the game through Program's host. The constructor rebuilds SampleScene before each test
 * and plays two frames: the first applies the pending load, the second runs each script's Start
 * and Update. Drop places an apple copy directly and lets Play land it; assertions read Screen,
 * the AudioSource counters and Apples(). Time.time is never reset, so it keeps growing across
 * tests.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

// The scene, the time and playerStats are static: one class runs its tests one at a time.
public class GameTests
{
    public GameTests()
    {
        // 400 is the middle of the camera stub's 800-pixel width.
        Input.mousePosition.x = 400;
        Start();
        Play(2);
    }

    static void Drop(bool bad, float x)
    {
        appleSpawner spawner = Find<appleSpawner>();
        Object.Instantiate(bad ? spawner.badApple : spawner.goodApple, new Vector3 { x = x }, new Quaternion());
        Play(2);
    }

    [Fact]
    public void ApplesRainFasterSomeBad()
    {
        List<float> times = new();
        for (int frame = 0; frame < 4000; frame++)
        {
            SceneManager.Step(0.01f);
            // Only Play lands apples, so here they pile up, and each one newer than those already
            // counted gets this step's time.
            times.AddRange(Apples().Skip(times.Count).Select(a => Time.time));
        }
        Assert.InRange(times[1] - times[0], 0.98f, 1.02f);
        Assert.InRange(times[^1] - times[^2], 0.2f, 0.3f);
        Assert.All(Apples(), a => Assert.True(a.transform.position is { x: >= -7 and <= 7, y: 1, z: -1 }));
        Assert.InRange(Apples().Count(a => a.CompareTag("bad")), 8, 45);
    }

    [Fact]
    public void CatcherFollowsMouseX()
    {
        Input.mousePosition = new Vector3 { x = 700, y = 100 };
        Play(1);
        // 5 = (700 − 400) × 2 × 5 / 600, the camera stub's mapping with the camera at the origin.
        Assert.Equal(new Vector3 { x = 5 }, Find<playerControls>().transform.position);
    }

    // Sounds played: the catcher's ding and audioData, the ground's audioData.
    [Theory]
    [InlineData(false, 0.9f, "Apples: 1, happy1", "100")]
    [InlineData(true, -0.9f, "Apples: 0, happy2", "010")]
    [InlineData(false, 1.1f, "Apples: 0, happy2", "001")]
    [InlineData(true, -1.1f, "Apples: 0, happy1", "000")]
    public void AppleLandsOnCatcherOrGround(bool bad, float x, string screen, string sounds)
    {
        // With the mouse centered, ±0.9 falls inside Play's one-unit catch window and ±1.1 outside
        // it.
        Drop(bad, x);
        playerControls catcher = Find<playerControls>();
        Assert.Equal((screen, sounds), (Screen(), $"{catcher.ding.played}{catcher.audioData.played}{Find<missedApple>().audioData.played}"));
        Assert.Empty(Apples());
    }

    [Fact]
    public void FacesThenEndShowsScoreThenPlayAgain()
    {
        Drop(false, 0);
        for (int errors = 1; errors <= 5; errors++)
        {
            Assert.Equal("Apples: 1, happy" + errors, Screen());
            Find<happinessMeter>().AddError();
            Play(1);
        }
        Play(1);
        Assert.Equal("You got 1 good apples for Grandma", Screen());
        Find<scoreScript>().Reload();
        Play(2);
        Assert.Equal("Apples: 0, happy1", Screen());
        SceneManager.Step(0.95f);
        Assert.Empty(Apples());
        SceneManager.Step(0.1f);
        Assert.Single(Apples());
    }
}
