// Stand-in for the Unity engine, which no registry serves: the values, assets and services that the
// game's scripts call. Sprites and sounds are blank placeholders that hold only a name.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float pX, float pY)
        {
            x = pX;
            y = pY;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float pX, float pY, float pZ)
        {
            x = pX;
            y = pY;
            z = pZ;
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 1024;
    }

    public static class Debug
    {
        public static void Log(object pMessage)
        {
            System.Console.WriteLine(pMessage);
        }
    }

    public static class Random
    {
        static System.Random s_pRandom = new System.Random();

        /// <summary>
        /// An int from pMin up to pMax, with pMax left out.
        /// </summary>
        public static int Range(int pMin, int pMax)
        {
            return s_pRandom.Next(pMin, pMax);
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Stands in for the sound device: it prints the name of the clip it plays.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip pClip)
        {
            System.Console.WriteLine("Sound: " + pClip.name);
        }
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text;
        public int fontSize;
    }

    public class Button : Behaviour
    {
    }
}
