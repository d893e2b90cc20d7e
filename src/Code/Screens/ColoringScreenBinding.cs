/*
 * Declares a serializable either type that holds a Renderer or a UI Graphic, nested in a
 * MonoBehaviour.
 */
using System;
using com.tinylabproductions.TLPLib.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Screens {
  public class ColoringScreenBinding : MonoBehaviour {
    [Serializable]
    public class UnityEitherRenderers : UnityEither<Renderer, Graphic> {}
  }
}
