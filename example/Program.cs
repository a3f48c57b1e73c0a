// Plays the scene's and the player's part.
using System;
using System.Linq;
using UnityEngine;

var c = new Controller { draggable_collider = new(), menu_buttons = [new() { alpha = 0 }, new() { alpha = 0 }] };
c.draggable_collider.SetActive(false);
var a = new AudioControl { source = new(), source_music = new() { volume = 0.5f }, pop = new(), muter = new(), muter_unmuted = new(), muter_muted = new() };
var items = Enum.GetValues<Draggable.type>().Select(t => new Draggable { type_t = t,
    transform = { parent = new() { localRotation = new() { z = 0.2f, w = 0.98f } }, localPosition = new() { x = 20 } } }).ToArray();
items[0].accessory_type_t = Draggable.accessory_type.neck;
MonoBehaviour[] scripts = [c, a, .. items];
foreach (var m in "Awake Start".Split()) foreach (var s in scripts) s.SendMessage(m);
void Step(string what, int ticks = 30) {
    for (int i = 0; i < ticks; i++) foreach (var s in scripts) s.SendMessage("FixedUpdate");
    Console.WriteLine($"{what}: menu {c.menu_buttons[0].alpha:0.##}, held {c.clicked_on?.type_t} {c.state_t}, collider {c.draggable_collider.activeSelf}, home {items.Count(d => d.state_t == 0)}, " +
        $"pitch {a.source.pitch:0.##}, volume {a.source_music.volume}/{a.source.volume}, muted {a.muter.sprite == a.muter_muted}, saved {PlayerPrefs.GetInt("mute")}");
}
items[2].Click(); Step("start, gliding lipstick clicked", 1);
Step("ticks");
items[2].Click(); Step("lipstick", 1);
items[3].Click(); Step("eyeshadow");
c.HideMenu(); Step("HideMenu");
a.press_muter(); Step("muter", 0);
a.press_muter(); Step("muter", 0);
