using System;
using System.Collections;
using UnityEngine;

namespace FenveFen
{
	/// <summary>
	/// Calls an action once after a delay, on a GameObject of its own that it makes when first asked for.
	/// </summary>
	public class DelayedCallHandler : MonoBehaviour
	{
		private static DelayedCallHandler instance;

		public static DelayedCallHandler Instance
		{
			get
			{
				if (!instance)
				{
					instance = new GameObject("DelayedCallHandler").AddComponent<DelayedCallHandler>();
				}
				return instance;
			}
		}

		public Coroutine DelayedCall(Action action, float seconds)
		{
			return StartCoroutine(CallAfter(action, seconds));
		}

		public void StopDelayedCall(Coroutine call)
		{
			if (call != null)
			{
				StopCoroutine(call);
			}
		}

		private IEnumerator CallAfter(Action action, float seconds)
		{
			yield return new WaitForSeconds(seconds);
			action();
		}
	}
}
