using UnityEngine;
using Xunit;

public class RuleTests : Level
{
    [Fact]
    public void TagChecksIgnoreOtherTags()
    {
        var (left, _) = Legs();
        var surf = new GameObject("score").AddComponent<surf_score>();
        surf.gameObject.AddComponent<GUIText>();
        surf.speed = 1;
        Put("zone", 0, 0).AddComponent<Score_up>().speed = 5;
        Put("tatch", 0, 0).AddComponent<Tatch>();
        var bubble = Put("bubble", 0, 0).AddComponent<awa>();
        bubble.X = 5;
        Put("kurage", 0, 0, "Enemy").AddComponent<kurage_resq>();
        Put("other", -10, 0);

        Host.Run(0.5f);
        Assert.Equal((false, 1), (left.damage, surf.speed));
        Assert.Equal(new Vector3(0, 0, 0), bubble.transform.position);
        Assert.NotNull(GameObject.Find("kurage"));
    }

    [Fact]
    public void DamageWinsOverTheCrampPush()
    {
        var (left, _) = Legs();
        Hold(-1, 1, 100);
        var x = left.transform.position.x;
        Put("kurage", x, left.transform.position.y, "Enemy");
        Hold(0, 0, 10);
        Assert.True(left.damageA);
        // The first frame's push comes before the touch.
        Assert.Equal(x - (0.5f + 9 * 0.25f) * speed, left.transform.position.x, 3);
    }

    [Fact]
    public void ACrampThroughTheToeWithoutIventStartsNoEvent()
    {
        var (_, right) = Legs();
        Spawner().some2 = 4;
        new GameObject("elsewhere").AddComponent<Ivent>();
        Hold(1, -1, 100);
        Assert.True(right.damageA);
        Host.Run(3);
        Assert.Equal((false, 0), (right.damageA, Count("awa2(Clone)")));
    }

    [Fact]
    public void ASquareScreenCountsAsWide()
    {
        var image = new GameObject("image").AddComponent<GUITexture>();
        image.pixelInset = new Rect(0, 0, 1136, 1136);
        image.gameObject.AddComponent<resizeImg>();
        Screen.width = Screen.height = 568;
        Host.Step();
        Assert.Equal(new Rect(0, 0, 568, 568), image.pixelInset);
    }
}
