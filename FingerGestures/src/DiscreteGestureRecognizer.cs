/*
 * Passes gesture state changes to the base recognizer and raises an event only once a discrete
 * gesture has ended. The static Invoke methods turn two handles into a recognizer of one fixed
 * gesture type and a gesture, then call OnStateChanged.
 */
using WinRTBridge;

/// <summary>
/// Interprets low-level interactions with the device and recognizes complete gestures.
/// </summary>
public abstract class DiscreteGestureRecognizer<T> : GestureRecognizerTS<T> where T : DiscreteGesture, new()
{
	protected override void OnStateChanged(Gesture sender)
	{
		base.OnStateChanged(sender);
		// The cast throws InvalidCastException if sender is not a T.
		var gesture = (T) sender;
		// Any state other than Ended returns here, so listeners hear only about ended gestures.
		if (gesture.State != GestureRecognitionState.Ended)
			return;
		RaiseEvent(gesture);
	}

	protected DiscreteGestureRecognizer()
	{
	}

	public static unsafe long InvokeLongPressStateChanged(long instance, long* args)
	{
		// This cast throws if the handle refers to a recognizer of another gesture type.
		var recognizer = (DiscreteGestureRecognizer<LongPressGesture>) GCHandledObjects.GCHandleToObject(instance);
		// The args pointer is read before the lookup, so it must point to a valid handle.
		var gesture = (Gesture) GCHandledObjects.GCHandleToObject(*args);
		recognizer.OnStateChanged(gesture);
		return -1;
	}

	public static unsafe long InvokePointCloudStateChanged(long instance, long* args)
	{
		var recognizer = (DiscreteGestureRecognizer<PointCloudGesture>) GCHandledObjects.GCHandleToObject(instance);
		var gesture = (Gesture) GCHandledObjects.GCHandleToObject(*args);
		recognizer.OnStateChanged(gesture);
		return -1;
	}

	public static unsafe long InvokeSwipeStateChanged(long instance, long* args)
	{
		var recognizer = (DiscreteGestureRecognizer<SwipeGesture>) GCHandledObjects.GCHandleToObject(instance);
		var gesture = (Gesture) GCHandledObjects.GCHandleToObject(*args);
		recognizer.OnStateChanged(gesture);
		return -1;
	}

	public static unsafe long InvokeTapStateChanged(long instance, long* args)
	{
		var recognizer = (DiscreteGestureRecognizer<TapGesture>) GCHandledObjects.GCHandleToObject(instance);
		var gesture = (Gesture) GCHandledObjects.GCHandleToObject(*args);
		recognizer.OnStateChanged(gesture);
		return -1;
	}
}
