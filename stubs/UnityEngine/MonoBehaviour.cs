// Stand-in for the Unity engine: behaviours and their coroutines, run by the Engine of this folder.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Running.StartCoroutine (routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
