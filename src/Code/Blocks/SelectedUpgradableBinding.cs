/*
 * Shows the selected upgrade in a panel. Whenever the selected upgrade model or its current level
 * changes, the panel refreshes the sprite, border color, title, description, level label,
 * upgrade-text visibility and a horizontal progress bar. Constructing Init wires this once, with
 * the subscription tied to the bound GameObject.
 */
using System;
using Code.Blocks;
using com.beltelor.TLPLib.Data;
using com.beltelor.TLPLib.Extensions;
using com.beltelor.TLPLib.Reactive;
using com.beltelor.TLPLib.Utilities;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Blocks
{
    public class SelectedUpgradableBinding : MonoBehaviour {
        [NotNull, SerializeField] private Text selectedItemName;
        [NotNull, SerializeField] private Text selectedItemDescription;
        [NotNull, SerializeField] private Text selectedItemLevelNumber;
        [NotNull, SerializeField] private Text upgradeText;
        [NotNull, SerializeField] private Image selectedItemImage;
        [NotNull, SerializeField] private Image selectedItemProgressionSlider;
        [NotNull, SerializeField] private SuperOutline border;

        public class Init {
            public Init(
                SelectedUpgradableBinding backing,
                IRxVal<UpgradeModel<UpgradeDataWithVisual, LevelData<UpgradeDataWithVisual>>> selectedUpgradable,
                MinecraftColorsSO minecraftColors) {
                // Keeps sprites of differing shapes from being stretched to the image rect.
                backing.selectedItemImage.preserveAspect = true;
                // flatMap follows the currentLevel of whichever model is selected, so the callback
                // runs both on a new selection and on a level change of the current one.
                selectedUpgradable
                    .flatMap(a => a.currentLevel)
                        .subscribe(
                            backing.gameObject,
                            (UpgradableLevel<UpgradeDataWithVisual> upgradableLevel) => {
                                backing.selectedItemImage.sprite = upgradableLevel.data.visual;
                                backing.border.effectColor = minecraftColors.upgradeColor(upgradableLevel.levelIndex);

                                var upgradable = selectedUpgradable.value.upgradable;
                                backing.selectedItemName.text = upgradable.title;
                                backing.selectedItemDescription.text = upgradable.description;

                                        // A missing next-level price marks the top level;
                                        // otherwise the zero-based index is shown one-based with
                                        // two digits, e.g. index 4 shows "05".
                                        backing.selectedItemLevelNumber.text = upgradableLevel.nextLevelPrice.isNone
                                    ? "Max"
                                    : $"{upgradableLevel.levelIndex + 1:00}";
                                backing.upgradeText.gameObject.SetActive(upgradableLevel.nextLevelPrice.isSome);

                                // Only the X axis is replaced, so the bar's Y and Z scale stay as
                                // authored.
                                var scale = backing.selectedItemProgressionSlider.transform.localScale;
                                var scaleX = MathUtils.remap01(
                                    upgradableLevel.levelIndex, new FRange(0, upgradable.levels.Count)
                                );
                                // With no levels the range has zero width, and a NaN or infinite
                                // result is clamped to 0 so the bar collapses instead.
                                backing.selectedItemProgressionSlider.transform.localScale = scale.withX(
                                    float.IsNaN(scaleX) || float.IsInfinity(scaleX) ? 0 : scaleX
                                );
                            }
                        );
            }
        }
    }
}
