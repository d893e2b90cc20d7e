/*
 * Serializable upgrade data: an item with a title, a description and ordered levels, each holding
 * data and a price. UpgradeModel maps a reactive level index to a reactive UpgradableLevel, which
 * pairs that level's data with the next level's price.
 */
using System;
using System.Collections.Generic;
using com.beltelor.TLPLib.Reactive;
using com.tinylabproductions.TLPLib.Functional;
using UnityEngine;

namespace Code.Blocks {
  [Serializable]
  public class UpgradeDataWithVisual {
    public Sprite visual;
  }

  [Serializable]
  public class LevelData<A> {
    public A data;
    public uint price;
  }

  [Serializable]
  public class Upgradable<Level> {
    public string title, description;
    public List<Level> levels;
  }

  public class UpgradableLevel<A> {
    public A data;
    public int levelIndex;
    public Option<uint> nextLevelPrice;
  }

  public class UpgradeModel<A, Level> where Level : LevelData<A> {
    public readonly Upgradable<Level> upgradable;
    public readonly IRxVal<UpgradableLevel<A>> currentLevel;

    public UpgradeModel(Upgradable<Level> upgradable, IRxVal<int> levelIndex) {
      this.upgradable = upgradable;
      var levels = upgradable.levels;
      // Each index change builds a new value. With 5 levels, index 4 gives no price, and an index
      // past the end throws.
      currentLevel = levelIndex.map(i => new UpgradableLevel<A> {
        data = levels[i].data,
        levelIndex = i,
        // The last level has no next one to buy.
        nextLevelPrice = i + 1 < levels.Count ? new Option<uint>(levels[i + 1].price) : new Option<uint>()
      });
    }
  }
}
