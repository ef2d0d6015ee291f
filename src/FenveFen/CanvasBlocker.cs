using System;
using UnityEngine;

namespace FenveFen
{
	/// <summary>
	/// The full-screen blocker behind an open panel; its button calls Click.
	/// </summary>
	public class CanvasBlocker : MonoBehaviour
	{
		public static event Action OnClick;

		public void Click()
		{
			if (OnClick != null)
			{
				OnClick();
			}
		}
	}
}
