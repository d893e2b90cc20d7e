/*
 * Applies one colour to a set of configured renderer entries, each holding either of two renderer
 * kinds.
 */
using com.tinylabproductions.TLPLib.Functional;
using com.tinylabproductions.TLPLib.Unity;
using com.tinylabproductions.TLPLib.validations;
using com.tinylabproductions.TLPLib.Utilities;
using Assets.Code.Screens;
using UnityEngine;

using JetBrains.Annotations;

namespace Assets.Code.MiniGames {
  public class Colorable : MonoBehaviour {
    [NonEmpty, NotNull, SerializeField]
    ColoringScreenBinding.UnityEitherRenderers[] renderers;

    public void setColor(Color color) {
      foreach (var renderer in renderers) {
        var r = renderer.value;
        // Left entries get the colour on their material, while right entries get it set directly.
        if (r.isLeft) r.__unsafeGetLeft.material.color = color;
        else r.__unsafeGetRight.color = color;
      }
    }
  }
}
