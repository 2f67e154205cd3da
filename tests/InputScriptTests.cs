/*
 * Drives FingerUpDetector frame by frame with a test-set Time.time, and checks both the OnFingerUp
 * event and the OnFingerUp message sent to MessageTarget. It also calls the static
 * discrete-gesture entry points with GC handles. These calls must return -1, report every state
 * through StateChanged and raise OnGesture only at Ended. A gesture of the wrong type must throw
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WinRTBridge;
using Xunit;

public unsafe class InputScriptTests
{
    /// <summary>
    /// Collects the OnFingerUp messages that the detector sends to its target, so a test can check
    /// that the message object is the same one the event raised.
    /// </summary>
    class Receiver : MonoBehaviour
    {
        public List<FingerUpEvent> messages = new List<FingerUpEvent>();
        void OnFingerUp(FingerUpEvent e) { messages.Add(e); }
    }

    /// <summary>
    /// Puts the detector and the message target on separate GameObjects and returns the list that
    /// records every OnFingerUp event raised.
    /// </summary>
    static (FingerUpDetector, List<FingerEvent>, Receiver) Detector()
    {
        var target = new GameObject();
        var detector = new GameObject().AddComponent<FingerUpDetector>();
        detector.MessageTarget = target;
        var raised = new List<FingerEvent>();
        detector.OnFingerUp += raised.Add;
        return (detector, raised, target.AddComponent<Receiver>());
    }

    /// <summary>
    /// The order matters: time is set first, then the finger's down state, then the detector runs,
    /// so the detector sees this frame's state at this frame's time.
    /// </summary>
    static void Frame(FingerUpDetector detector, float time, FingerGestures.Finger finger, bool down)
    {
        Time.time = time;
        finger.Update(down);
        detector.Update();
    }

    [Fact]
    public void LiftGivesOneFingerUpWithTheHeldTime()
    {
        var (detector, raised, receiver) = Detector();
        var finger = FingerGestures.Fingers[1];
        Frame(detector, 1, finger, true);
        Frame(detector, 1.5f, finger, true);
        Assert.Empty(raised);

        // Trace: down at 1 and still down at 1.5, lifted at 2.25, so the held time is 2.25 − 1 =
        // 1.25. It is counted from the first down frame, and the extra up frame at 3 must not
        // raise a second event.
        Frame(detector, 2.25f, finger, false);
        Frame(detector, 3, finger, false);
        var e = Assert.IsType<FingerUpEvent>(Assert.Single(raised));
        Assert.Equal(("OnFingerUp", finger, 1.25f), (e.Name, e.Finger, e.TimeHeldDown));
        Assert.Same(e, Assert.Single(receiver.messages));
    }

    [Fact]
    public void HeldTimeIsClampedAtZero()
    {
        var (detector, raised, _) = Detector();
        var finger = FingerGestures.Fingers[2];
        Frame(detector, 5, finger, true);
        // Lifted at 3 after going down at 5 gives 3 − 5 = −2, which is expected to come out as 0.
        Frame(detector, 3, finger, false);
        Assert.Equal(0f, ((FingerUpEvent)Assert.Single(raised)).TimeHeldDown);
    }

    /// <summary>
    /// Records state names from StateChanged and "raised" from OnGesture in the order they fire.
    /// </summary>
    static List<string> Watch<T>(DiscreteGestureRecognizer<T> recognizer) where T : DiscreteGesture, new()
    {
        var seen = new List<string>();
        recognizer.StateChanged += g => seen.Add(g.State.ToString());
        recognizer.OnGesture += g => seen.Add("raised");
        return seen;
    }

    /// <summary>
    /// Both objects cross as GC handles, and the gesture handle is passed by address as the
    /// argument array.
    /// </summary>
    static long Invoke(delegate*<long, long*, long> entry, object recognizer, Gesture gesture)
    {
        long arg = GCHandledObjects.ObjectToGCHandle(gesture);
        return entry(GCHandledObjects.ObjectToGCHandle(recognizer), &arg);
    }

    [Fact]
    public void EntryPointsRaiseDiscreteGesturesOnlyAtEnded()
    {
        var tap = new TapRecognizer();
        var longPress = new LongPressRecognizer();
        var swipe = new SwipeRecognizer();
        var pointCloud = new PointCloudRecognizer();
        var seen = new[] { Watch(tap), Watch(longPress), Watch(swipe), Watch(pointCloud) };
        foreach (var state in new[] { GestureRecognitionState.Started, GestureRecognitionState.Ended })
        {
            // All four entry points are reached through DiscreteGestureRecognizer<TapGesture>,
            // whatever the recognizer's own gesture type.
            Assert.Equal(-1, Invoke(&DiscreteGestureRecognizer<TapGesture>.InvokeTapStateChanged, tap, new TapGesture { State = state }));
            Assert.Equal(-1, Invoke(&DiscreteGestureRecognizer<TapGesture>.InvokeLongPressStateChanged, longPress, new LongPressGesture { State = state }));
            Assert.Equal(-1, Invoke(&DiscreteGestureRecognizer<TapGesture>.InvokeSwipeStateChanged, swipe, new SwipeGesture { State = state }));
            Assert.Equal(-1, Invoke(&DiscreteGestureRecognizer<TapGesture>.InvokePointCloudStateChanged, pointCloud, new PointCloudGesture { State = state }));
        }
        // Expected per recognizer: Started, then Ended, then raised. OnGesture follows the Ended
        // state change and never fires for Started.
        foreach (var states in seen)
            Assert.Equal(new[] { "Started", "Ended", "raised" }, states);
    }

    [Fact]
    public void GestureOfTheWrongTypeThrows()
    {
        // A SwipeGesture handed to the tap entry point must fail with InvalidCastException, not be
        // ignored.
        Assert.Throws<InvalidCastException>(() => Invoke(&DiscreteGestureRecognizer<TapGesture>.InvokeTapStateChanged, new TapRecognizer(), new SwipeGesture { State = GestureRecognitionState.Ended }));
    }
}
