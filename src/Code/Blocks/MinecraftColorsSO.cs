using System;
using UnityEngine;

namespace Code.Blocks {
  public class MinecraftColorsSO : ScriptableObject {
    [SerializeField] Color[] upgradeColors;

    // Levels past the end take the last colour.
    public Color upgradeColor(int levelIndex) {
      return upgradeColors[Math.Min(levelIndex, upgradeColors.Length - 1)];
    }
  }
}
