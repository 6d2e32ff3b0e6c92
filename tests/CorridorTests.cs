using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share statics, so the tests stay in one class.
public class CorridorTests
{
    Corridor corridor = new Corridor();

    // Walks until the player is put back at an end, in a room set by rmd1.
    void Cross(int rmd1, KeyCode key)
    {
        Anomaly.rmd1 = rmd1;
        float x;
        do
        {
            x = corridor.player.transform.position.x;
            corridor.Frame(key);
        }
        while (x - corridor.player.transform.position.x is > -2 and < 2);
    }

    [Fact]
    public void KeysMoveAndTurnThePlayer()
    {
        Animator animator = corridor.player.GetComponent<Animator>();
        corridor.Frame(KeyCode.D);
        Assert.Equal(-4, corridor.player.transform.position.x);
        Assert.True(animator.GetBool("move"));
        corridor.Frame(KeyCode.A);
        Assert.Equal(-5, corridor.player.transform.position.x);
        Assert.True(corridor.player.GetComponent<SpriteRenderer>().flipX);
        corridor.Frame(KeyCode.None);
        Assert.False(animator.GetBool("move"));
    }

    [Fact]
    public void RightCallsCountAndAWrongOneResets()
    {
        Cross(0, KeyCode.D);
        Assert.StartsWith("x -4, sign 1,", corridor.ToString());
        Cross(1, KeyCode.A);
        Assert.StartsWith("x 39, sign 2,", corridor.ToString());
        Cross(1, KeyCode.D);
        Assert.StartsWith("x -4, sign 0,", corridor.ToString());
    }

    [Fact]
    public void OddRoomShowsObj2()
    {
        Anomaly.rmd1 = 1;
        Anomaly.rmd2 = 1;
        corridor.Frame(KeyCode.None);
        Assert.True(corridor.anomaly.obj2.activeSelf);
        Anomaly.rmd1 = 0;
        corridor.Frame(KeyCode.None);
        Assert.False(corridor.anomaly.obj2.activeSelf);
    }

    [Fact]
    public void ExitShowsAtNineAndLoadsClear()
    {
        for (int i = 0; i < 9; i++)
        {
            Cross(0, KeyCode.D);
        }
        Assert.True(corridor.player.Exit.activeSelf);
        for (int i = 0; i < 3; i++)
        {
            corridor.Frame(KeyCode.A);
        }
        Assert.Equal("clear", SceneManager.loadedScene);
    }
}
