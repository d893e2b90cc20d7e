/*
 * Exposes a configured colour and turns clicks forwarded from a UI element into a stream of that
 * colour.
 */
using com.tinylabproductions.TLPLib.Components;
using com.tinylabproductions.TLPLib.Logger;
using com.tinylabproductions.TLPLib.Reactive;
using JetBrains.Annotations;

using UnityEngine;

namespace Assets.Code.MiniGames {
  public class ClickableColor : MonoBehaviour {
    [NotNull, SerializeField] UIClickForwarder forwarder;
    [SerializeField] Color _color = Color.white;

    public Color color {
      get { return _color; }
    }

    IObservable<Color> __colorClicked;
    public IObservable<Color> colorClicked {
      // Built on first access and then cached, so every caller shares one mapped stream.
      get { return __colorClicked ?? (__colorClicked = forwarder.onClick.map(_ => color)); }
    }
  }
}
