/*
 * Turns a pointer press into a one-time pop: the first press disables the collider, completes the
 * popped future and fires the configured events, and later presses do nothing.
 */
using AdvancedInspector;
using JetBrains.Annotations;
using com.tinylabproductions.TLPLib.Concurrent;
using com.tinylabproductions.TLPLib.Functional;
using com.tinylabproductions.TLPLib.Logger;
using Assets.modules.code_events.Events;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Code.MiniGames {
  public class Balloon : MonoBehaviour, IPointerDownHandler {
    [NotNull, SerializeField] Collider2D collider;

    readonly Promise<Unit> _popped;
    public readonly Future<Unit> popped;

    /// <summary>
    /// Pairs the public popped future with the private promise that alone completes it.
    /// </summary>
    Balloon() {
      eventsWhenPopped = CodeEvent.empty;
      popped = Future.async(out _popped);
    }

    [CreateDerived, NotNull, SerializeField]
    CodeEvent[] eventsWhenPopped;

    public void OnPointerDown(PointerEventData eventData) {
      if (popped.isCompleted) return;
      collider.enabled = false;
      _popped.complete(F.unit);
      eventsWhenPopped.invoke();
    }
  }
}
