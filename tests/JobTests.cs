using UnityEngine;
using Xunit;

public class JobTests : Level
{
    [Fact]
    public void ResizeImgScalesTheInsetToTheScreen()
    {
        var image = new GameObject("image").AddComponent<GUITexture>();
        image.pixelInset = new Rect(10, 20, 100, 50);
        image.gameObject.AddComponent<resizeImg>();
        Screen.width = 1280;
        Screen.height = 2272;
        Host.Run(0.1f);
        Assert.Equal(new Rect(20, 40, 200, 100), image.pixelInset);
        Screen.width = 2000;
        Screen.height = 568;
        Host.Step();
        Assert.Equal(new Rect(5, 10, 50, 25), image.pixelInset);
    }

    [Fact]
    public void ResizeTextScalesFontAndOffsetToTheScreen()
    {
        var text = new GameObject("text").AddComponent<GUIText>();
        text.fontSize = 40;
        text.pixelOffset = new Vector2(10, 20);
        text.gameObject.AddComponent<resizeText>();
        Screen.width = 320;
        Screen.height = 2000;
        Host.Run(0.1f);
        Assert.Equal((20, new Vector2(5, 10)), (text.fontSize, text.pixelOffset));
        Screen.width = 3000;
        Screen.height = 2272;
        Host.Step();
        Assert.Equal((80, new Vector2(20, 40)), (text.fontSize, text.pixelOffset));
    }

    [Theory]
    [InlineData(-1)]
    [InlineData(1)]
    public void LegsChargeAndDrainWithInput(float side)
    {
        var (left, right) = Legs();
        dynamic leg = side < 0 ? left : right;
        dynamic other = side < 0 ? right : left;
        var hit = leg.GetComponent<SpriteRenderer>();
        var toe = GameObject.Find(side < 0 ? "tumasaki1" : "tumasaki2").GetComponent<SpriteRenderer>();

        Hold(side, 1, 10);
        Assert.Equal((10, 0, 0), ((int)leg.q, (int)leg.a, (int)other.q));
        Assert.Equal(10 * side + 10 * speed * side, leg.transform.position.x, 3);
        Hold(0, 0, 1);
        Assert.Equal(0.9f, hit.material.color.g);
        Assert.Equal(9, (int)leg.q);

        Hold(side, -1, 12);
        Assert.Equal((0, 12), ((int)leg.q, (int)leg.a));
        Assert.Equal(0.9f, toe.material.color.g);
        Hold(0, 0, 20);
        Assert.Equal((0, 0), ((int)leg.q, (int)leg.a));
    }

    [Fact]
    public void ReachingTsuruCrampsTheLegAndStartsTheEvent()
    {
        var (left, _) = Legs();
        Spawner().some2 = 4;
        new GameObject("Ivent").AddComponent<Ivent>();

        Hold(-1, 1, 100);
        Assert.True(left.damageA);
        var x = left.transform.position.x;
        Hold(-1, 1, 150);
        Assert.Equal(x - 150 * 0.5f * speed, left.transform.position.x, 3);
        Assert.Equal((false, 0, 0), (left.damageA, left.q, left.a));
        Assert.Equal(4, Count("awa2(Clone)"));
    }

    [Theory]
    [InlineData("left")]
    [InlineData("tumasaki2")]
    public void AnEnemyHurtsAndPushesTheLeg(string part)
    {
        var (left, right) = Legs();
        var touched = GameObject.Find(part);
        Put("kurage", touched.transform.position.x, touched.transform.position.y, "Enemy");
        MonoBehaviour leg = part == "left" ? left : right;
        var x = leg.transform.position.x;

        Host.Step();
        Assert.Contains("sound: Damage", output.ToString());
        Assert.Equal(new Color(1f, 0.5f, 0.5f, 1f), touched.GetComponent<SpriteRenderer>().material.color);
        Host.Run(1);
        Assert.Equal(x - 50 * 0.25f * speed, leg.transform.position.x, 3);
        Assert.False(((dynamic)leg).damage);
    }

    [Fact]
    public void ScoreGrowsInScoreUpAndStopsInTatch()
    {
        var score = new GameObject("score");
        score.AddComponent<GUIText>();
        var surf = score.AddComponent<surf_score>();
        var zone = Put("zone", 0, 0).AddComponent<Score_up>();
        zone.speed = 5;
        zone.levelup = 2;
        Put("tatch", 10, 0).AddComponent<Tatch>();
        var player = Put("player", 0, 0, "Player");

        Host.Run(0.2f);
        Assert.Equal("Level 2  Score 45", score.GetComponent<GUIText>().text);
        player.transform.position = new Vector3(5, 0, 0);
        Host.Run(0.2f);
        Assert.Equal(95, surf.score);
        player.transform.position = new Vector3(10, 0, 0);
        Host.Run(0.1f);
        var stopped = surf.score;
        Host.Run(0.1f);
        Assert.Equal(stopped, surf.score);
        Assert.Contains("Countdown", output.ToString());
    }

    [Fact]
    public void GiveUpLoadsTheMenuAndRetryReloadsTheLevel()
    {
        Host.AddLevel("surf", () =>
        {
            Sound();
            new GameObject("buttons").AddComponent<SurfGiveup>().gameObject.AddComponent<SurfRetry>();
        });
        Host.AddLevel("Menu", () => { });
        Host.Load(0);

        var buttons = GameObject.Find("buttons");
        Input.down.Add("Fire2");
        Host.Run(1.02f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotSame(buttons, GameObject.Find("buttons"));

        Input.down.Add("Jump");
        Host.Run(1);
        Assert.Equal(0, Application.loadedLevel);
        Host.Step();
        Assert.Equal((1, 0), (Application.loadedLevel, Host.objects.Count));
        Assert.Contains("sound: eve3", output.ToString());
    }

    [Fact]
    public void SpawnOpensWithSomeBubbles()
    {
        var spawner = Spawner();
        spawner.some = 3;
        spawner.transform.position = new Vector3(1, 2, 0);
        Host.Run(0.2f);
        Assert.Equal(3, Count("awa(Clone)"));
        Assert.Equal(new Vector3(1, 2, 0), GameObject.Find("awa(Clone)").transform.position);
    }

    [Theory]
    [InlineData("WaitForIt2", "ivent2", "awa2", 4)]
    [InlineData("WaitForItG", "iventG", "awaG", 10)]
    [InlineData("WaitForItK", "iventK", "awaK", 5)]
    [InlineData("WaitForItKG", "iventKG", "awaKG", 3)]
    [InlineData("WaitForItK2", "iventK2", "awaK2", 5)]
    [InlineData("WaitForItKK", "iventKK", "awaKK", 10)]
    [InlineData("WaitForItKKK", "iventKKK", "awaKKK", 1)]
    public void EachEventPlacesItsPropAndDropsItsBubbles(string routine, string prop, string bubbles, int count)
    {
        Sound();
        var spawner = Spawner();
        spawner.some2 = 4;
        spawner.some3 = 3;
        spawner.StartCoroutine(routine);
        Assert.Contains("sound: eve0", output.ToString());
        Assert.Equal(new Vector3(3, -4, 0), GameObject.Find(prop + "(Clone)").transform.position);
        Host.Run(11);
        Assert.Equal(count, Count(bubbles + "(Clone)"));
    }

    [Fact]
    public void KieruLivesBetweenDesAndDes2()
    {
        var bubble = new GameObject("bubble").AddComponent<kieru>();
        bubble.Des = 0.2f;
        bubble.Des2 = 0.4f;
        Host.Run(0.18f);
        Assert.NotNull(GameObject.Find("bubble"));
        Host.Run(0.26f);
        Assert.Null(GameObject.Find("bubble"));
    }

    [Fact]
    public void AwaGoesBackToItsStartOnFinish()
    {
        var bubble = Put("bubble", 0, 0).AddComponent<awa>();
        bubble.X = 1;
        bubble.Y = 2;
        Put("finish", 0, 0, "Finish");
        Host.Step();
        Assert.Equal(new Vector3(1, 2, 0), bubble.transform.position);
    }

    [Fact]
    public void KurageResqIsGoneSoonAfterRespawn()
    {
        Put("kurage", 0, 0, "Enemy").AddComponent<kurage_resq>();
        Put("respawn", 0, 0, "Respawn");
        Host.Run(0.1f);
        Assert.NotNull(GameObject.Find("kurage"));
        Host.Run(0.1f);
        Assert.Null(GameObject.Find("kurage"));
    }

    [Fact]
    public void PropelaSpinsWhileOnAndStopsAt110()
    {
        Sound();
        var propeller = new GameObject("propela").AddComponent<propela>();
        propeller.speedA = 10;
        propeller.speedB = 20;
        propeller.ivent = new GameObject("prop", true);
        Host.Step();
        propeller.getOn();
        Assert.Contains("sound: eve0", output.ToString());
        Assert.Equal(new Vector3(3, -4, 0), GameObject.Find("prop(Clone)").transform.position);
        Host.Step();
        Assert.InRange(propeller.transform.rotation.eulerAngles.z, 10, 20);
        Host.Run(10);
        Assert.Equal(2, output.ToString().Split("sound: puni").Length - 1);
        propeller.getOff();
        Host.Step();
        Assert.Equal(110, propeller.transform.rotation.eulerAngles.z);
    }
}
