/*
 * Runs a Corridor frame by frame with chosen keys and checks the player's position, animation and
 * facing, the sign index, the odd-room object and the scene load. Cross sets the static
 * Anomaly.odd and steps frames until the player is put back at an end, and the tests then read the
 * result through Corridor.ToString.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share statics, so the tests stay in one class.
public class CorridorTests
{
    Corridor corridor = new Corridor();

    // Walks until the player is put back at an end, in a room set by odd.
    void Cross(int odd, KeyCode key)
    {
        Anomaly.odd = odd;
        float x;
        // x is read before each frame, and a walking frame moves x by 1, as the first test shows
        // from -5 to -4. A change of 2 or more therefore marks a put-back.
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
        // A right crossing in a normal room and a left crossing in an odd room each raise the
        // sign, but a right crossing in an odd room resets it to 0.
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
        // With odd 1 and variant 1, one frame is enough to show obj2.
        Anomaly.odd = 1;
        Anomaly.variant = 1;
        corridor.Frame(KeyCode.None);
        Assert.True(corridor.anomaly.obj2.activeSelf);
        Anomaly.odd = 0;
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
        // After a right crossing x is -4. Two A frames take it to -6, and the third frame finds it
        // below -5 with the exit active.
        for (int i = 0; i < 3; i++)
        {
            corridor.Frame(KeyCode.A);
        }
        Assert.Equal("clear", SceneManager.loadedScene);
    }
}
