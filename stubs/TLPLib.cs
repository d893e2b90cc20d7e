// Stand-in for the maker's utility library, written from its callers; timed on the engine stand-in.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.tinylabproductions.TLPLib.Logger {}
namespace com.tinylabproductions.TLPLib.Utilities {}

namespace com.tinylabproductions.TLPLib.validations {
  public class NonEmpty : Attribute {}
}

namespace com.tinylabproductions.TLPLib.Functional {
  public struct Unit {}
  public static class F { public static readonly Unit unit; }

  public struct Option<A> {
    public readonly bool isSome;
    public readonly A value;
    public Option(A value) { isSome = true; this.value = value; }
    public bool isNone => !isSome;
  }

  public readonly record struct Either<A, B>(bool isLeft, A __unsafeGetLeft, B __unsafeGetRight);
}

namespace com.tinylabproductions.TLPLib.Concurrent {
  public enum TimeScale { Unity }

  public class Future<A> { public bool isCompleted { get; protected set; } }
  public class Promise<A> : Future<A> { public void complete(A value) => isCompleted = true; }

  public static class Future {
    public static Future<A> async<A>(out Promise<A> promise) => promise = new Promise<A>();
  }

  public static class ASync {
    public static void WithDelay(float seconds, Action act, MonoBehaviour behaviour, TimeScale timeScale) =>
      Time.after(seconds, act);

    // Calls f now, then every interval for as long as it returns true.
    public static void EveryXSeconds(float seconds, MonoBehaviour behaviour, Func<bool> f) {
      if (f()) Time.after(seconds, () => EveryXSeconds(seconds, behaviour, f));
    }
  }
}

namespace com.tinylabproductions.TLPLib.Reactive {
  public interface IObservable<A> { void subscribe(Action<A> onChange); }

  public class Subject<A> : IObservable<A> {
    event Action<A> pushed;
    public virtual void subscribe(Action<A> onChange) => pushed += onChange;
    public void push(A a) => pushed?.Invoke(a);
  }

  public static class ObservableOps {
    public static IObservable<B> map<A, B>(this IObservable<A> o, Func<A, B> f) {
      var s = new Subject<B>();
      o.subscribe(a => s.push(f(a)));
      return s;
    }
  }
}

namespace com.tinylabproductions.TLPLib.Components {
  public class UIClickForwarder : MonoBehaviour, IPointerClickHandler {
    public readonly Reactive.Subject<PointerEventData> onClick = new();
    public void OnPointerClick(PointerEventData eventData) => onClick.push(eventData);
  }
}

namespace com.tinylabproductions.TLPLib.Unity {
  [Serializable]
  public class UnityEither<A, B> {
    [SerializeField] protected bool isA;
    [SerializeField] protected A a;
    [SerializeField] protected B b;
    public Functional.Either<A, B> value => new(isA, a, b);
  }
}

namespace com.beltelor.TLPLib.Reactive {
  using com.tinylabproductions.TLPLib.Reactive;

  public interface IRxVal<A> : IObservable<A> { A value { get; } }

  // Tells a new subscriber its value at once, then every change.
  public class RxRef<A> : Subject<A>, IRxVal<A> {
    A _value;
    public RxRef(A value) { _value = value; }
    public A value { get => _value; set { _value = value; push(value); } }
    public override void subscribe(Action<A> onChange) { base.subscribe(onChange); onChange(_value); }
  }

  public static class RxValOps {
    public static IRxVal<B> map<A, B>(this IRxVal<A> o, Func<A, B> f) {
      var r = new RxRef<B>(default);
      o.subscribe(a => r.value = f(a));
      return r;
    }

    // Follows the inner value of the current outer one only.
    public static IRxVal<B> flatMap<A, B>(this IRxVal<A> o, Func<A, IRxVal<B>> f) {
      var r = new RxRef<B>(default);
      var outer = 0;
      o.subscribe(a => {
        var mine = ++outer;
        f(a).subscribe(b => { if (mine == outer) r.value = b; });
      });
      return r;
    }

    // Would end with the game object; here it lasts.
    public static void subscribe<A>(this IRxVal<A> o, GameObject tiedTo, Action<A> onChange) => o.subscribe(onChange);
  }
}

namespace com.beltelor.TLPLib.Data {
  public readonly record struct FRange(float from, float to);
}

namespace com.beltelor.TLPLib.Utilities {
  public static class MathUtils {
    public static float remap01(float value, Data.FRange range) => (value - range.from) / (range.to - range.from);
  }
}

namespace com.beltelor.TLPLib.Extensions {
  public static class VectorExts {
    public static Vector3 withX(this Vector3 v, float x) => new(x, v.y, v.z);
  }
}
