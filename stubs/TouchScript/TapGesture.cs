// Stand-in for TouchScript's TapGesture (touch input library): the host hands in a tap with Tap().
using System;
using UnityEngine;

namespace TouchScript.Gestures
{
	public class TapGesture : MonoBehaviour
	{
		public event EventHandler<EventArgs> Tapped;

		public void Tap()
		{
			if (Tapped != null)
				Tapped(this, EventArgs.Empty);
		}
	}
}
