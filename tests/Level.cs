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
        var left = Part<body_hantei>("left", -10, 0).AddComponent<momo_left>();
        Part<body_hanteiLL>("tumasaki1", -10, -20);
        var right = Part<body_hanteiR>("right", 10, 0).AddComponent<momo_right>();
        Part<body_hanteiRR>("tumasaki2", 10, -20);
        left.speed = right.speed = speed;
        return (left, right);
    }

    static GameObject Part<T>(string name, float x, float y) where T : MonoBehaviour, new()
    {
        var part = Put(name, x, y, "Player");
        part.AddComponent<SpriteRenderer>();
        part.AddComponent<T>();
        return part;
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
