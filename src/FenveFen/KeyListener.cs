using System;
using UnityEngine;

namespace FenveFen
{
	/// <summary>
	/// Tells its listeners when Escape (Android's back key) goes down.
	/// </summary>
	public class KeyListener : MonoBehaviour
	{
		public static event Action<KeyCode> OnKeyPressed;

		private void Update()
		{
			if (Input.GetKeyDown(KeyCode.Escape) && OnKeyPressed != null)
			{
				OnKeyPressed(KeyCode.Escape);
			}
		}
	}
}
