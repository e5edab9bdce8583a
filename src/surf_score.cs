using UnityEngine;

public class surf_score : MonoBehaviour {

    public int score;
    public int speed;
    public int level;

	// Update is called once per frame
	void Update () {

        score += speed;
        guiText.text = "Level " + level + "  Score " + score;

	}

    // Score_up calls this every frame while the player is in its zone, so it sets rather than adds.
    public void Upspeed(int speed, int level)
    {
        this.speed = speed;
        this.level = level;
    }
}
