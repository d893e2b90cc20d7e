/*
 * Spawns eggs at this object's position, waiting one interval before the repeating timer starts,
 * then one egg per interval until the requested count is reached.
 */
using JetBrains.Annotations;
using UnityEngine;
using com.tinylabproductions.TLPLib.Concurrent;

namespace Assets.Blocks.ConsumableItems {
  public class GoldenDuckBehaviour : MonoBehaviour {
    [SerializeField, NotNull] private GameObject eggPrefab;

    public void init(uint eggsToSpawn, float eggSpawnRate) {
      // The interval is the reciprocal of the rate; for example, a rate of 2 gives 0.5 seconds.
      var seconds = 1 / eggSpawnRate;
      var spawnedEggs = 0;
      ASync.WithDelay(seconds, () => 
        ASync.EveryXSeconds(seconds, this, () => {
          Instantiate(eggPrefab, transform.position, Quaternion.identity);
          // Returning false stops the repetition. Because the count is checked after spawning,
          // zero still yields one egg.
          return ++spawnedEggs < eggsToSpawn;
        }),
        this, TimeScale.Unity
      );
    }
  }
}
