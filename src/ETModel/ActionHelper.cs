/*
 * Adapts a plain Action into a Unity button click listener, so callers subscribe through an
 * extension call instead of building a UnityAction.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace ETModel
{
    public static class ActionHelper
    {
        public static void Add(this Button.ButtonClickedEvent buttonClickedEvent, Action action)
        {
            buttonClickedEvent.AddListener(() => { action.Invoke(); });
        }
        
    }
}
