/*
 * Tests the game through the stub engine. Each test gets a fresh instance whose constructor sends
 * console output to a buffer and presses play, so every test starts from a scene rebuilt by
 * Program.LoadScene. Tests then step frames with GameObject.Frame and compare positions, angles or
 * the logged text.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    readonly System.IO.StringWriter log = new();

    public GameTests()
    {
        Console.SetOut(log);
        SceneManager.builder = Program.LoadScene;
        new GameObject("Menu").AddComponent<ButtonManager>().OnPlayButton();
    }

    [Fact]
    public void PlayLoadsTheGame()
    {
        Assert.True(GameObject.Find("Fish") && !GameObject.Find("Menu"));
    }

    [Fact]
    public void CameraFollowsPlayer21()
    {
        GameObject.Find("Player21").transform.position = new Vector3 { x = 7 };
        GameObject.Frame(1);
        Assert.Equal(new Vector3 { x = 7, z = -10 }, GameObject.Find("Camera").transform.position);
    }

    [Fact]
    public void PlayersSteerTheFish()
    {
        var players = Array.ConvertAll(GameObject.FindGameObjectsWithTag("Player"), p => p.GetComponent<PlayerMovements>());
        var fish = GameObject.Find("Fish");
        var effects = "";
        Input.axes["Jump"] = 1;
        // Concat runs the four players twice, eight rounds, each with two 0.1 s frames from angle
        // 0. Each round appends its expected line, so the log must hold one effect per round in
        // the same order.
        foreach (var player in players.Concat(players))
        {
            Array.ForEach(players, p => p.isLocalPlayer = p == player);
            fish.transform.angle = 0;
            GameObject.Frame(0.1f);
            GameObject.Frame(0.1f);
            effects += fish.transform.angle > 0 ? "Right\n" : fish.transform.angle < 0 ? "Left\n"
                : fish.GetComponent<Rigidbody2D>().velocity.x == .5f ? "Top\n" : "Down\n";
        }
        Assert.Equal(effects, $"{log}");
        Assert.All(players, p => Assert.Equal(players[0].moves, p.moves));
    }

    [Fact]
    public void EnemyHurtsPlayer21()
    {
        foreach (var seconds in new[] { 4.35f, 0.1f, 1, 1 })
            GameObject.Frame(seconds);
        Assert.Equal("Aïe!\nAïe!\nAïe\nAïe!\n", $"{log}");
    }
}
