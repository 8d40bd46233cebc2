// Stand-in for the Unity engine, which no registry serves: the objects, components, life cycle and
// scenes that the game's scripts and the start call, and no more.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool m_bDestroyed;
        internal bool m_bKept;

        public static implicit operator bool(Object pObject)
        {
            return (object)pObject != null && !pObject.m_bDestroyed;
        }

        /// <summary>
        /// Copies a GameObject with its components, and puts the copy at pPosition.
        /// </summary>
        public static Object Instantiate(Object pOriginal, Vector3 pPosition, Quaternion pRotation)
        {
            GameObject pSource = (GameObject)pOriginal;
            GameObject pCopy = new GameObject(pSource.name + "(Clone)");
            pCopy.m_bActive = pSource.m_bActive;
            pCopy.transform.localScale = pSource.transform.localScale;
            pCopy.transform.position = pPosition;
            foreach (Component pComponent in pSource.m_listComponent)
            {
                if (!(pComponent is Transform))
                {
                    pCopy.Attach((Component)pComponent.MemberwiseClone());
                }
            }
            return pCopy;
        }

        public static void DontDestroyOnLoad(Object pTarget)
        {
            pTarget.m_bKept = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> s_listScene = new List<GameObject>();
        internal List<Component> m_listComponent = new List<Component>();
        internal bool m_bActive = true;

        public Transform transform { get; }

        public GameObject(string pName)
        {
            name = pName;
            transform = AddComponent<Transform>();
            s_listScene.Add(this);
        }

        public bool activeSelf
        {
            get { return m_bActive; }
        }

        public bool activeInHierarchy
        {
            get { return m_bActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component pComponent)
        {
            pComponent.gameObject = this;
            m_listComponent.Add(pComponent);
            if (pComponent is MonoBehaviour pBehaviour)
            {
                pBehaviour.m_bAwoken = false;
                pBehaviour.m_bStarted = false;
                MonoBehaviour.s_listAll.Add(pBehaviour);
                pBehaviour.Wake();
            }
            return pComponent;
        }

        public T GetComponent<T>()
        {
            foreach (Component pComponent in m_listComponent)
            {
                if (pComponent is T pFound)
                {
                    return pFound;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Activating an object wakes its behaviours that have not had Awake yet.
        /// </summary>
        public void SetActive(bool pValue)
        {
            m_bActive = pValue;
            foreach (Component pComponent in m_listComponent.ToArray())
            {
                (pComponent as MonoBehaviour)?.Wake();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal static List<MonoBehaviour> s_listAll = new List<MonoBehaviour>();
        internal bool m_bAwoken;
        internal bool m_bStarted;

        internal void Wake()
        {
            if (!m_bAwoken && gameObject.activeInHierarchy)
            {
                m_bAwoken = true;
                Call("Awake");
            }
        }

        internal void Call(string pMessage)
        {
            GetType().GetMethod(pMessage, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        /// <summary>
        /// Runs the routine to its first yield now; the frames go on with it.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator pRoutine)
        {
            Coroutine pCoroutine = new Coroutine(this, pRoutine);
            pCoroutine.Step();
            return pCoroutine;
        }
    }

    public class WaitForSeconds
    {
        internal float m_fSeconds;

        public WaitForSeconds(float pSeconds)
        {
            m_fSeconds = pSeconds;
        }
    }

    public class Coroutine
    {
        internal static List<Coroutine> s_listRunning = new List<Coroutine>();
        internal MonoBehaviour m_pOwner;
        IEnumerator m_pRoutine;
        internal int m_iFrame;
        internal double m_dResumeAt;

        internal Coroutine(MonoBehaviour pOwner, IEnumerator pRoutine)
        {
            m_pOwner = pOwner;
            m_pRoutine = pRoutine;
        }

        /// <summary>
        /// Runs to the next yield: null waits for the next frame, WaitForSeconds for that much
        /// scaled time.
        /// </summary>
        internal void Step()
        {
            if (m_pRoutine.MoveNext())
            {
                m_iFrame = StandIn.s_iFrame;
                m_dResumeAt = StandIn.s_dTime + ((m_pRoutine.Current as WaitForSeconds)?.m_fSeconds ?? 0);
                s_listRunning.Add(this);
            }
        }
    }

    /// <summary>
    /// Not Unity's: the stand-in's own call that does the part of Unity's player loop the scripts
    /// need, for the start and the tests.
    /// </summary>
    public static class StandIn
    {
        public const float FRAME_TIME = 0.02f;
        internal static int s_iFrame;
        internal static double s_dTime;

        /// <summary>
        /// Runs frames of FRAME_TIME over pSeconds: each frame calls Start once on the behaviours
        /// that have not started, then resumes the coroutines whose wait is over. Scaled time moves
        /// by FRAME_TIME * Time.timeScale a frame.
        /// </summary>
        public static void RunFrames(float pSeconds)
        {
            for (int i = (int)System.Math.Round(pSeconds / FRAME_TIME); i > 0; i--)
            {
                s_iFrame++;
                s_dTime += FRAME_TIME * Time.timeScale;
                foreach (MonoBehaviour pBehaviour in MonoBehaviour.s_listAll.ToArray())
                {
                    if (pBehaviour && !pBehaviour.m_bStarted && pBehaviour.gameObject.activeInHierarchy)
                    {
                        pBehaviour.Wake();
                        pBehaviour.m_bStarted = true;
                        pBehaviour.Call("Start");
                    }
                }
                List<Coroutine> pDue = Coroutine.s_listRunning.FindAll(c => c.m_iFrame < s_iFrame && c.m_dResumeAt <= s_dTime);
                foreach (Coroutine pCoroutine in pDue)
                {
                    Coroutine.s_listRunning.Remove(pCoroutine);
                    if (pCoroutine.m_pOwner && pCoroutine.m_pOwner.gameObject.activeInHierarchy)
                    {
                        pCoroutine.Step();
                    }
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene s_pActive;

        public static Scene GetActiveScene()
        {
            return s_pActive;
        }

        /// <summary>
        /// Makes the scene the active one and destroys every object not kept by DontDestroyOnLoad.
        /// </summary>
        public static void LoadScene(string pName)
        {
            s_pActive.name = pName;
            foreach (GameObject pObject in GameObject.s_listScene.FindAll(o => !o.m_bKept))
            {
                pObject.m_bDestroyed = true;
                pObject.m_listComponent.ForEach(c => c.m_bDestroyed = true);
                GameObject.s_listScene.Remove(pObject);
            }
            MonoBehaviour.s_listAll.RemoveAll(b => !b);
        }
    }
}
