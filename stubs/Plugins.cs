// Stand-ins for two editor plug-ins: AdvancedInspector's CreateDerived attribute, and
// SuperOutline, a UI outline effect the engine would draw.
using System;
using UnityEngine;

namespace AdvancedInspector {
  public class CreateDerived : Attribute {}
}

public class SuperOutline : Component {
  public Color effectColor;
}
