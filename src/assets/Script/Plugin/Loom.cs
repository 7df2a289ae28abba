/*
 * Collects actions from any thread in a locked list and runs them on the main thread during
 * Update. The single Loom instance is created on first access to Current.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// Runs actions queued from any thread on Unity's main thread, at the next frame
public class Loom : MonoBehaviour
{
    private static Loom current;
    private readonly List<Action> actions = new List<Action>();

    public static Loom Current
    {
        get
        {
            if (current == null) {
                current = new GameObject ("Loom").AddComponent<Loom> ();
            }
            return current;
        }
    }

    public static void QueueOnMainThread (Action action)
    {
        Loom loom = Current;
        lock (loom.actions) {
            loom.actions.Add (action);
        }
    }

    void Update ()
    {
        Action[] queued;
        lock (actions) {
            // Copying and clearing under the lock, then running outside it, lets an action queue
            // more actions without blocking. Those run on the next frame.
            queued = actions.ToArray ();
            actions.Clear ();
        }
        foreach (Action action in queued) {
            action ();
        }
    }
}
