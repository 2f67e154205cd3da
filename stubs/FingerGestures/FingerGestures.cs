// Stand-in for the input plug-in that the input scripts belong to, written from their callers: fingers,
// finger events and their detectors, gestures and their recognizers. It ships as source beside the
// scripts and is built with them.
using System;
using UnityEngine;

public static class FingerGestures
{
    public static readonly Finger[] Fingers = { new Finger(0), new Finger(1), new Finger(2), new Finger(3), new Finger(4) };

    public class Finger
    {
        public readonly int Index;

        public Finger(int index) { Index = index; }

        public bool IsDown { get; private set; }
        public bool WasDown { get; private set; }
        public float StarTime { get; private set; }

        /// <summary>
        /// The host gives each finger its state at the start of a frame; a press starts at Time.time.
        /// </summary>
        public void Update(bool isDown)
        {
            WasDown = IsDown;
            IsDown = isDown;
            if (IsDown && !WasDown)
                StarTime = Time.time;
        }
    }
}

public class FingerEvent
{
    public string Name;
    public FingerGestures.Finger Finger;
}

public class FingerUpEvent : FingerEvent
{
    public float TimeHeldDown;
}

public delegate void FingerEventHandler(FingerEvent eventData);

public abstract class FingerEventDetector<T> : MonoBehaviour where T : FingerEvent, new()
{
    public GameObject MessageTarget;

    readonly T[] events = new T[FingerGestures.Fingers.Length];

    protected abstract void ProcessFinger(FingerGestures.Finger finger);

    /// <summary>
    /// The frame step.
    /// </summary>
    public void Update()
    {
        foreach (var finger in FingerGestures.Fingers)
            ProcessFinger(finger);
    }

    protected T GetEvent(FingerGestures.Finger finger)
    {
        return events[finger.Index] ?? (events[finger.Index] = new T { Finger = finger });
    }

    protected void UpdateSelection(FingerEvent e)
    {
    }

    protected void TrySendMessage(FingerEvent e)
    {
        if (MessageTarget != null)
            MessageTarget.SendMessage(e.Name, e);
    }
}

public enum GestureRecognitionState { Ready, Started, InProgress, Failed, Ended }

public class Gesture
{
    public GestureRecognitionState State;
}

public class DiscreteGesture : Gesture { }
public class TapGesture : DiscreteGesture { }
public class LongPressGesture : DiscreteGesture { }
public class SwipeGesture : DiscreteGesture { }
public class PointCloudGesture : DiscreteGesture { }

public abstract class GestureRecognizerTS<T> : MonoBehaviour where T : Gesture, new()
{
    public event Action<Gesture> StateChanged;
    public event Action<T> OnGesture;

    protected virtual void OnStateChanged(Gesture sender)
    {
        if (StateChanged != null)
            StateChanged(sender);
    }

    protected void RaiseEvent(T gesture)
    {
        if (OnGesture != null)
            OnGesture(gesture);
    }
}

public class TapRecognizer : DiscreteGestureRecognizer<TapGesture> { }
public class LongPressRecognizer : DiscreteGestureRecognizer<LongPressGesture> { }
public class SwipeRecognizer : DiscreteGestureRecognizer<SwipeGesture> { }
public class PointCloudRecognizer : DiscreteGestureRecognizer<PointCloudGesture> { }
