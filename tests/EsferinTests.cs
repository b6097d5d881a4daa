/*
 * Checks esferin through the stub frame loop: a theory checks steering and track roll per
 * platform, and a fact checks that the light and both materials share each three-second colour.
 */
#:package xunit.v3@3.2.2
#:project ../src
using UnityEngine;
using Xunit;

public class EsferinJobs
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own esferin, but the static
    /// coloractual is shared between tests.
    /// </summary>
    esferin e = new() { player = new(), geckoLight = new(), Pilagecko = new(), matrayo = new(), transform = { parent = new() } };

    [Theory]
    [InlineData(RuntimePlatform.LinuxPlayer, 0.2f, 0f, -55f)]
    [InlineData(RuntimePlatform.Android, 0f, 0.2f, -25f)]
    public void Update_steers_the_sphere_and_rolls_the_track(RuntimePlatform platform, float axis, float tilt, float trackTurn)
    {
        Application.platform = platform;
        Input.axes["Horizontal"] = axis;
        Input.acceleration = new(tilt, 0, 0);
        e.player.trackspeed = 0.5f;
        // The first frame, at time 2, runs Start and then Update with a deltaTime of 2.
        e.RunFrame(2);
        Assert.Equal(new(-10, 0, 0), e.transform.eulerAngles);
        Assert.Equal(new(0, 0, trackTurn), e.transform.parent.eulerAngles);
    }

    [Fact]
    public void Colour_changes_every_three_seconds()
    {
        e.RunFrame(0);
        // At 2.9 seconds, three seconds have not yet passed, so no colour has been chosen.
        e.RunFrame(2.9f);
        Assert.Equal("none", esferin.coloractual);
        int greens = 0;
        for (int i = 1; i <= 600; i++)
        {
            e.RunFrame(3 * i);
            var c = e.geckoLight.color;
            Assert.Equal(c, e.Pilagecko.colors["_SubTexColor"]);
            Assert.Equal(c, e.matrayo.colors["_TintColor"]);
            Assert.Equal(c.ToString(), esferin.coloractual.ToLower());
            if (c == Color.green) greens++;
        }
        // These bounds leave room for variation across the 600 colour changes.
        Assert.InRange(greens, 200, 400);
    }
}
