/*
 * Plays the game from the title screen through typed commands and checks positions, materials,
 * drawn GUI, sounds, timeScale and saved scores. The constructor gives each test a fresh data
 * folder, empties the sound list and calls Program.Start, so each test begins on the title after
 * two frames. Parallel runs are turned off for the assembly, since the host, time and input are
 * static and shared by all tests. The helpers look objects up by name in Host.Objects, and Scores
 * reads the saved file, giving an empty array when it does not exist.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test plays the levels that the start builds, through typed commands, from the title screen.
public class GameTests
{
    public GameTests()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Host.Sounds.Clear();
        Program.Start();
    }

    private static void Play(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Command(command);
        }
    }

    private static Vector3 At(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    private static string Material(string name)
    {
        return GameObject.Find(name).renderer.material.name;
    }

    private static string Score()
    {
        return GameObject.Find("UI").GetComponent<GUIText>().text;
    }

    private static string[] Scores()
    {
        string file = Path.Combine(Application.persistentDataPath, "用户得分");
        return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
    }

    // Runs frames until an enemy's box comes within reach of the player's, without touching it yet.
    private static void WaitForAnEnemyNextToThePlayer()
    {
        // 600 frames are 12 seconds of play. Two unit boxes touch once both offsets fall below 1,
        // so 1.04 catches an enemy just outside contact distance. The check uses the origin
        // because the player, never clicked here, stays where it started.
        for (int frame = 0; frame < 600; frame++)
        {
            foreach (GameObject o in Host.Objects)
            {
                if (o.GetComponent<_ArmySphere>() != null && Math.Abs(o.transform.position.x) < 1.04f && Math.Abs(o.transform.position.y) < 1.04f)
                {
                    return;
                }
            }
            Host.Frame();
        }
        throw new Exception("no enemy came near the player");
    }

    [Fact]
    public void TitleStartsTheGameLevel()
    {
        // Right after Start, the last repaint drew the title's two buttons.
        Assert.Equal(new[] { "[开始游戏]", "[退出游戏]" }, Host.Drawn);
        Play("press 开始游戏");
        Assert.Equal(1, Application.loadedLevel);
        // The level load clears Host.Objects, so the title's background is gone.
        Assert.Null(GameObject.Find("Background"));
        Assert.Equal(new[] { "[yinshen]", "X3", "[bomp]", "X5", "[菜单]", "<bottom>" }, Host.Drawn);
    }

    [Fact]
    public void TitleFitsTheScreen()
    {
        // These values are 1.6 times 18 and 1.296 times 13, from the stub's 1280 by 720 screen.
        Assert.Equal(28.8f, GameObject.Find("Background").transform.localScale.x, 0.001f);
        Assert.Equal(16.848f, GameObject.Find("Background").transform.localScale.y, 0.001f);
        Assert.Equal(1.6f, GUI.matrix.m00, 0.001f);
        Assert.Equal(1.296f, GUI.matrix.m11, 0.001f);
        Assert.Equal(1.78f, Camera.main.aspect);
    }

    [Fact]
    public void AClickSendsThePlayerTowardIt()
    {
        // Through the stub camera, the click maps to world x 320/80-8 = -4 and y 500/80-4.5 =
        // 1.75.
        Play("press 开始游戏", "click 320 500", "wait 3");
        Assert.Equal(-4, At("LeadSphere").x, 0.05f);
        Assert.Equal(1.75f, At("LeadSphere").y, 0.05f);
        Assert.Equal("normal", Material("LeadSphere"));
    }

    [Fact]
    public void AClickOutsideTheBandOrWhileTheMenuIsOpenIsIgnored()
    {
        // Screen y 700 maps to world y 4.25, and the player staying at the origin shows that a
        // click that high is ignored.
        Play("press 开始游戏", "click 960 700", "wait 1");
        Assert.Equal(Vector3.zero, At("LeadSphere"));
        // The click lands while the menu is open, and the player still has not moved after the
        // game resumes.
        Play("press 菜单", "click 960 500", "press 开始游戏", "wait 1");
        Assert.Equal(Vector3.zero, At("LeadSphere"));
    }

    [Fact]
    public void EnemiesComeInFromTheRightAndHomeInOnThePlayer()
    {
        Play("press 开始游戏");
        // Right after the load, ArmyOne stands near 9.5, 4, and one copy of the template already
        // exists.
        Assert.Equal(9.5f, At("ArmyOne").x, 0.1f);
        Assert.Equal(4, At("ArmyOne").y, 0.1f);
        Assert.Single(Host.Objects.FindAll(o => o.name == "Enemy(Clone)"));
        Play("press yinshen", "wait 9");
        Assert.True(At("ArmyOne").x < 3 && At("ArmyOne").y < 1.5f);
        Assert.True(At("ArmyTwo").y > -3);
        Assert.Equal(2, Host.Objects.FindAll(o => o.name == "Enemy(Clone)").Count);
    }

    [Fact]
    public void AnEnemyPastTheLeftEdgeComesBackOnTheRight()
    {
        Play("press 开始游戏", "press yinshen");
        float least = 10;
        // The loop runs while x keeps falling, so it stops on the first frame x jumps back up.
        // least is then the leftmost x reached, and the new x lies between 6.5 and 13.5.
        for (int frame = 0; frame < 900 && At("ArmyOne").x <= least; frame++)
        {
            least = At("ArmyOne").x;
            Host.Frame();
        }
        Assert.True(least < -7.9f);
        Assert.InRange(At("ArmyOne").x, 6.5f, 13.5f);
    }

    [Fact]
    public void EachEnemyReachingTheLeftWallScores()
    {
        Play("press 开始游戏", "press yinshen", "wait 12.5");
        int left = GameObject.Find("WallLeft").GetComponent<_WallLeftSco>()._TimesWleft;
        Assert.True(left > 0);
        // Each left-wall hit is worth 100 in the score text.
        Assert.Equal("本局得分：" + left * 100, Score());
    }

    [Fact]
    public void TouchingAnEnemyEndsTheGameAndSavesTheScore()
    {
        // Without stealth, an enemy reaches the player within 12 seconds; time then stops and 0 is
        // the first saved line.
        Play("press 开始游戏", "wait 12");
        Assert.Equal(new[] { "[yinshen]", "X3", "[bomp]", "X5", "你已经挂了", "[重新开始]", "[退出游戏]", "[查看分数]", "[菜单]", "<bottom>" }, Host.Drawn);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("0", Scores()[0]);
    }

    [Fact]
    public void StealthMakesThePlayerUntouchableForTenSeconds()
    {
        Play("press 开始游戏", "press yinshen");
        // One of three stealth uses is spent, so the counter shows X2.
        Assert.Contains("X2", Host.Drawn);
        Assert.Equal("stealth", Material("LeadSphere"));
        Play("wait 9.8");
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("你已经挂了", Host.Drawn);
        // This brings the total to ten seconds: the normal material is back and nothing has been
        // saved.
        Play("wait 0.2");
        Assert.Equal("normal", Material("LeadSphere"));
        Assert.Empty(Scores());
    }

    [Fact]
    public void StealthRunsOut()
    {
        // Three presses spend all three uses, so the press after the 10 seconds finds none and the
        // material stays normal.
        Play("press 开始游戏", "press yinshen", "press yinshen", "press yinshen", "wait 10", "press yinshen");
        Assert.Contains("X0", Host.Drawn);
        Assert.Equal("normal", Material("LeadSphere"));
    }

    [Fact]
    public void ABombBlowsUpEveryEnemy()
    {
        Play("press 开始游戏", "press bomp");
        Assert.Contains("X4", Host.Drawn);
        // One press takes the bomb count from 5 to 4 and plays the camera object's sound once.
        Assert.Equal(new[] { "MainCamera" }, Host.Sounds);
        Assert.Equal("explosion", Material("ArmyOne"));
        Assert.Equal(0.25f, GameObject.Find("ArmyOne").renderer.material.mainTextureScale.x);
        Assert.Equal("本局得分：" + GameObject.Find("WallRight").GetComponent<_WallRightSco>()._TimesWright * 100, Score());
        // After 0.8 seconds, ArmyOne and every copy are gone from Host.Objects.
        Play("wait 0.8");
        Assert.Null(GameObject.Find("ArmyOne"));
        Assert.Null(GameObject.Find("Enemy(Clone)"));
    }

    [Fact]
    public void AnEnemyThatComesInWhileTheBombLastsBlowsUpToo()
    {
        // 7.7 seconds of play lets a new copy appear, and 1.5 seconds after the bomb it shows the
        // explosion material.
        Play("press 开始游戏", "press yinshen", "wait 7.7", "press bomp", "wait 1.5");
        Assert.Equal("explosion", Material("Enemy(Clone)"));
    }

    [Fact]
    public void AHitDuringABombDoesNotEndTheGame()
    {
        Play("press 开始游戏");
        WaitForAnEnemyNextToThePlayer();
        // The bomb goes off with an enemy next to the player; a second later time still runs and
        // no score is saved.
        Play("press bomp", "wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("你已经挂了", Host.Drawn);
        Assert.Empty(Scores());
    }

    [Fact]
    public void BombsRunOutAndTheSoundIsSilencedAfterTheSixthPress()
    {
        // Five presses spend all five bombs, each with a sound. After 9.5 seconds the sixth press
        // still adds a sound but leaves the new copy's material alone, and the seventh adds none.
        Play("press 开始游戏", "press bomp", "press bomp", "press bomp", "press bomp", "press bomp", "wait 9.5", "press bomp", "press bomp");
        Assert.Contains("X0", Host.Drawn);
        Assert.Equal("enemy", Material("Enemy(Clone)"));
        Assert.Equal(6, Host.Sounds.Count);
    }

    [Fact]
    public void TheMenuPausesAndResumes()
    {
        Play("press 开始游戏", "wait 1", "press 菜单");
        Assert.Equal(0, Time.timeScale);
        // The menu stops time and adds its four buttons between the menu button and the bottom
        // texture.
        Assert.Equal(new[] { "[yinshen]", "X3", "[bomp]", "X5", "[菜单]", "[开始游戏]", "[重新开始]", "[退出游戏]", "[查看分数]", "<bottom>" }, Host.Drawn);
        Vector3 paused = At("ArmyOne");
        Play("wait 1");
        // With timeScale at 0, a second of frames leaves the enemy where it was.
        Assert.Equal(paused, At("ArmyOne"));
        Play("press 开始游戏");
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("[重新开始]", Host.Drawn);
        // Two presses of the menu button open and close the menu, leaving time running.
        Play("press 菜单", "press 菜单");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartReloadsTheLevel()
    {
        // Restart reloads level 1, so the enemy is back near 9.5 and the stealth counter at X3.
        Play("press 开始游戏", "wait 2", "press 菜单", "press 重新开始");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(9.5f, At("ArmyOne").x, 0.1f);
        Assert.Contains("X3", Host.Drawn);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        // The title's quit button ends the program loop by setting Host.Quit.
        Play("press 退出游戏");
        Assert.True(Host.Quit);
    }

    [Fact]
    public void SavedScoresAreListedHighestFirst()
    {
        _FileOperations files = new _FileOperations();
        files._Write(Application.persistentDataPath, "用户得分", "100");
        files._Write(Application.persistentDataPath, "用户得分", "300");
        files._Write(Application.persistentDataPath, "用户得分", "200");
        Play("press 开始游戏", "press 菜单", "press 查看分数");
        // Scores written out of order are listed highest first. GetRange takes the window's title
        // and the next four entries, ending with its close button.
        Assert.Equal(new[] { "=查看分数=", "300", "200", "100", "[关闭]" }, Host.Drawn.GetRange(Host.Drawn.IndexOf("=查看分数="), 5));
        Play("press 关闭");
        Assert.DoesNotContain("=查看分数=", Host.Drawn);
    }
}
