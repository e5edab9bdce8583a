using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds levels as a scene would join the scripts; each test starts from an empty one.</summary>
public abstract class Level
{
    protected readonly StringWriter output = new StringWriter();
    protected const float speed = 0.1f;

    protected Level()
    {
        Host.Reset();
        Screen.width = 640;
        Screen.height = 1136;
        Console.SetOut(output);
    }

    protected static GameObject Put(string name, float x, float y, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.transform.position = new Vector3(x, y, 0);
        obj.AddComponent<Collider2D>();
        return obj;
    }

    protected static void Sound()
    {
        var sound = new GameObject("sound");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManager>().se = Array.ConvertAll(Enum.GetNames<SEName>(), name => new AudioClip { name = name });
    }

    /// <summary>Both legs and their toes, far apart, with the sound object.</summary>
    protected static (momo_left, momo_right) Legs()
    {
        Sound();
        var left = Put("left", -10, 0, "Player");
        left.AddComponent<SpriteRenderer>();
        left.AddComponent<body_hantei>();
        var toe1 = Put("tumasaki1", -10, -20, "Player");
        toe1.AddComponent<SpriteRenderer>();
        toe1.AddComponent<body_hanteiLL>();
        var right = Put("right", 10, 0, "Player");
        right.AddComponent<SpriteRenderer>();
        right.AddComponent<body_hanteiR>();
        var toe2 = Put("tumasaki2", 10, -20, "Player");
        toe2.AddComponent<SpriteRenderer>();
        toe2.AddComponent<body_hanteiRR>();
        var momoLeft = left.AddComponent<momo_left>();
        var momoRight = right.AddComponent<momo_right>();
        momoLeft.speed = momoRight.speed = speed;
        return (momoLeft, momoRight);
    }

    protected static void Hold(float h, float v, int frames)
    {
        Input.axes["Horizontal"] = h;
        Input.axes["Vertical"] = v;
        for (int i = 0; i < frames; i++)
        {
            Host.Step();
        }
    }

    /// <summary>A spawner whose every array holds one prefab, and every prop is a prefab, each named as its field.</summary>
    protected static spawn Spawner()
    {
        var spawner = new GameObject("spawn").AddComponent<spawn>();
        foreach (var field in typeof(spawn).GetFields())
        {
            if (field.FieldType == typeof(GameObject[]))
            {
                field.SetValue(spawner, new[] { new GameObject(field.Name, true) });
            }
            else if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(spawner, new GameObject(field.Name, true));
            }
        }
        return spawner;
    }

    protected static int Count(string name)
    {
        return Host.objects.FindAll(o => o.name == name).Count;
    }
}
