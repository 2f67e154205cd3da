/*
 * Detects the frame a finger is released, records how long it was held, updates the selection,
 * then notifies event subscribers before sending a message.
 */
using UnityEngine;

/// <summary>
/// Implements <see cref="FingerEventDetector"/> for <see cref="FingerUpEvent"/>s
/// </summary>
[AddComponentMenu("FingerGestures/Finger Events/Finger Up Detector")]
public class FingerUpDetector : FingerEventDetector<FingerUpEvent>
{
	public event FingerEventHandler OnFingerUp;

	protected override void ProcessFinger( FingerGestures.Finger finger )
	{
		// True only on the release frame, when the finger was down before but is not down now.
		if( !finger.IsDown && finger.WasDown )
		{
			var touch = GetEvent( finger );
			touch.Name = MessageName;
			touch.TimeHeldDown = Mathf.Max( 0, Time.time - finger.StarTime );

			UpdateSelection( touch );

			if( OnFingerUp != null )
				OnFingerUp( touch );

			TrySendMessage( touch );
		}
	}

	public string MessageName = "OnFingerUp";
}
