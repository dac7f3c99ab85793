// Stand-in for the Unity engine (not Unity's code): MonoBehaviour with Invoke and coroutines on
// scaled time.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time)
		{
			UnityHost.invokes.Add(new Invocation { target = this, method = methodName, time = Time.time + time });
		}

		public bool IsInvoking(string methodName) { return UnityHost.invokes.Exists(i => i.target == this && i.method == methodName); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = UnityHost.FindNamed(GetType(), methodName);
			IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
			return Begin(routine, methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Begin(routine, null); }

		public void StopCoroutine(string methodName) { UnityHost.coroutines.RemoveAll(s => s.owner == this && s.name == methodName); }

		Coroutine Begin(IEnumerator routine, string name)
		{
			CoroutineState s = new CoroutineState { owner = this, routine = routine, name = name, startedFrame = Time.frameCount };
			UnityHost.coroutines.Add(s);
			UnityHost.Step(s);
			return new Coroutine(s);
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly CoroutineState state;
		internal Coroutine(CoroutineState s) { state = s; }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
