// Stand-in for the Unity engine: the player loop that Unity runs and a host here drives by hand,
// one fixed step of 0.02 s at a time.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        private class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int step;
            public double resumeAt;
        }

        internal static List<GameObject> scene = new List<GameObject>();
        private static List<Coroutine> coroutines = new List<Coroutine>();
        private static double clock;
        private static int steps;

        // Runs Start once for each behaviour not yet started, then FixedUpdate, then each coroutine
        // whose wait is over. Returns false once the scene has ended (Application.LoadLevel).
        public static bool FixedStep()
        {
            List<GameObject> running = scene;
            steps++;
            clock += 0.02 * Time.timeScale;
            foreach (MonoBehaviour behaviour in Behaviours())
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            if (Time.timeScale > 0)
                foreach (MonoBehaviour behaviour in Behaviours())
                    if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                        Call(behaviour, "FixedUpdate", null);
            foreach (Coroutine coroutine in coroutines.ToArray())
                if (coroutine.step < steps && coroutine.resumeAt <= clock && coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(coroutine);
                    Resume(coroutine);
                }
            return running == scene;
        }

        // Ends the running scene: its objects get no more messages and its coroutines stop.
        internal static void EndScene()
        {
            scene = new List<GameObject>();
            coroutines = new List<Coroutine>();
        }

        internal static void Call(MonoBehaviour behaviour, string methodName, object value)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine)
                StartCoroutine(behaviour, routine);
        }

        // As in Unity, the coroutine runs at once up to its first yield.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Resume(new Coroutine { owner = owner, routine = routine });
        }

        private static void Resume(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
                return;
            coroutine.step = steps;
            coroutine.resumeAt = clock + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            coroutines.Add(coroutine);
        }

        private static MonoBehaviour[] Behaviours() =>
            scene.ToArray().SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToArray();
    }
}
