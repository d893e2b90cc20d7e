// Plays the engine's part for each behaviour and prints what each one does.
using System;
using System.Linq;
using Assets.Blocks.ConsumableItems;
using Assets.Code.Blocks;
using Assets.Code.MiniGames;
using Assets.Code.Screens;
using Assets.modules.code_events.Events;
using Code.Blocks;
using com.beltelor.TLPLib.Reactive;
using com.tinylabproductions.TLPLib.Components;
using UnityEngine;
using UnityEngine.UI;

// set writes the private eggPrefab field by reflection, as a scene load would; Instantiate names
// its copies with (Clone), which is what the count below looks for.
var duck = ui<GoldenDuckBehaviour>().set("eggPrefab", new GameObject("egg"));
duck.transform.position = new Vector3(3, 0, 0);
duck.init(3, 2);
// Half-second steps move the clock to 0.5, 1, 1.5 and 2 seconds, running any due timers first;
// only clones at x 3 are counted.
for (var i = 0; i < 4; i++) {
  Time.advance(.5f);
  Console.WriteLine($"eggs at {Time.time}s: {GameObject.scene.Count(o => o.name == "egg(Clone)" && o.transform.position.x == 3)}");
}

var collider = ui<Collider2D>();
var balloonObject = collider.gameObject;
// The balloon shares the collider's object, so its one pop event hides the balloon's own object.
var balloon = balloonObject.AddComponent<Balloon>().set("collider", collider).set("eventsWhenPopped",
  new CodeEvent[] { new SetActiveEvent().set("target", balloonObject).set("active", false) });
balloon.OnPointerDown(null);
Console.WriteLine($"popped: {balloon.popped.isCompleted}, collider: {collider.enabled}, shown: {balloonObject.activeSelf}");
balloonObject.SetActive(true);
balloon.OnPointerDown(null);
Console.WriteLine($"tapped again, shown: {balloonObject.activeSelf}");

var forwarder = ui<UIClickForwarder>();
Renderer renderer = ui<Renderer>();
Image image = ui<Image>(), sprite = ui<Image>(), bar = ui<Image>();
// The first entry has isA set and holds the Renderer; the second leaves isA false, so it holds the
// Image as its Graphic.
var colorable = ui<Colorable>().set("renderers", new[] {
  new ColoringScreenBinding.UnityEitherRenderers().set("isA", true).set("a", renderer),
  new ColoringScreenBinding.UnityEitherRenderers().set("b", image)
});
ui<ClickableColor>().set("forwarder", forwarder).set("_color", new Color(1, 0, 0)).colorClicked.subscribe(colorable.setColor);
forwarder.OnPointerClick(null);
Console.WriteLine($"clicked: {renderer.material.color}, {image.color}");

Text name = ui<Text>(), description = ui<Text>(), level = ui<Text>(), upgrade = ui<Text>();
var border = ui<SuperOutline>();
var panel = ui<SelectedUpgradableBinding>().set("selectedItemName", name).set("selectedItemDescription", description)
  .set("selectedItemLevelNumber", level).set("upgradeText", upgrade).set("selectedItemImage", sprite)
  .set("selectedItemProgressionSlider", bar).set("border", border);
RxRef<int> swordLevel = new(0), shieldLevel = new(0);
var selected = new RxRef<UpgradeModel<UpgradeDataWithVisual, LevelData<UpgradeDataWithVisual>>>(new(item("Sword", 5), swordLevel));
// upgradeColor gives blue for index 0 and green for any higher index, as it clamps to the last
// colour.
new SelectedUpgradableBinding.Init(panel, selected, new MinecraftColorsSO().set("upgradeColors", new[] { new Color(0, 0, 1), new Color(0, 1, 0) }));
show();
selected.value = new(item("Shield", 2), shieldLevel);
// Index 1 is the last of the shield's two levels, so the shield model's next price is empty.
shieldLevel.value = 1;
// The sword's level changes while the shield is selected, and the second show prints what the
// panel holds after that.
swordLevel.value = 2;
show();

void show() => Console.WriteLine($"{name.text}, {description.text}, {level.text}, upgrade: {upgrade.gameObject.activeSelf}, "
  + $"{sprite.sprite.name}, {border.effectColor}, bar {bar.transform.localScale.x}");

static T ui<T>() where T : Component => new GameObject("ui").AddComponent<T>();

// Levels get sprites named by title plus a 1-based number, such as Sword1 to Sword5, and their
// prices stay 0.
static Upgradable<LevelData<UpgradeDataWithVisual>> item(string title, int levels) => new() {
  title = title, description = "a " + title,
  levels = Enumerable.Range(1, levels).Select(n => new LevelData<UpgradeDataWithVisual> {
    data = new() { visual = new Sprite { name = title + n } }
  }).ToList()
};
