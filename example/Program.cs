// Does the Unity editor's and player's part.
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static System.Console;

public static class Program
{
    /// <summary>
    /// Each item gets its own empty Sprite.
    /// </summary>
    static Item NewItem(string name, string text)
    {
        Item item = ScriptableObject.CreateInstance<Item>();
        (item.name, item.text, item.image) = (name, text, new Sprite());
        return item;
    }

    /// <summary>
    /// Parenting under root is what lets PlayerLoop.RunFrame(root) reach the new object's
    /// behaviours.
    /// </summary>
    static T Add<T>(string name, GameObject root) where T : Component, new()
    {
        GameObject gameObject = new(name);
        gameObject.transform.SetParent(root.transform);
        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Cards come in child order, which is the order they print in; a child without SetItems makes
    /// this throw.
    /// </summary>
    static Text[] Cards(Transform zone) => Enumerable.Range(0, zone.childCount).Select(i => zone.GetChild(i).GetComponent<SetItems>().nameText).ToArray();

    public static void Main()
    {
        Item water = NewItem("Water", "Wet"), fire = NewItem("Fire", "Hot"), earth = NewItem("Earth", "Dry");

        // The template card has no parent, so frames never start or update it; only its copies
        // run.
        GameObject card = new("Card");
        SetItems setItems = card.AddComponent<SetItems>();
        (setItems.image, setItems.nameText) = (card.AddComponent<Image>(), card.AddComponent<Text>());
        card.AddComponent<CanvasGroup>();
        card.AddComponent<StartDragAndDrop>();

        GameObject root = new("Scene");
        Inventory inventory = Add<Inventory>("Inventory", root);
        inventory.gameObject.AddComponent<DropZone>();
        // Drag commands name these zones as Inventory, Add1 and Add2, and the status line prints
        // them in this order.
        Transform[] zones = { inventory.transform, Add<DropZone>("Add1", root).transform, Add<DropZone>("Add2", root).transform };
        Collect collect = Add<Collect>("CollectedPanel", root);
        GameObject panel = collect.gameObject;
        (collect.name, collect.text, collect.image) = (panel.AddComponent<Text>(), panel.AddComponent<Text>(), panel.AddComponent<Image>());
        Combiner combiner = Add<Combiner>("Combiner", root);
        combiner.recipes =
        [
            new() { Add1 = water, Add2 = fire, result = NewItem("Steam", "Hot mist") },
            new() { Add1 = water, Add2 = earth, result = NewItem("Mud", "Soft") },
            new() { Add1 = fire, Add2 = earth, result = NewItem("Lava", "Molten") },
        ];
        (combiner.add1, combiner.add2, combiner.itemPrefab, combiner.instantiateSpace, combiner.CollectedPanel) = (zones[1], zones[2], card, zones[0], panel);
        // A test expects Gold once five cards lie in the inventory.
        inventory.rewards = [new() { item = NewItem("Gold", "Shiny"), itemsRequired = 5 }, new() { item = NewItem("Diamond", "Hard"), itemsRequired = 7 }];
        inventory.combiner = combiner;
        foreach (Item item in new[] { water, fire, earth, NewItem("Air", "Light") })
        {
            // Only item is set here; tests expect the names to show once the frames below have
            // run.
            Object.Instantiate(card, zones[0]).GetComponent<SetItems>().item = item;
        }

        // Starting with an empty line prints a status line before any input; the loop ends when
        // input runs out.
        for (string line = ""; line != null; line = ReadLine())
        {
            string[] words = line.Split(' ');
            // Names are searched across all zones, inventory first, so of two cards with one name
            // the first is dragged.
            GameObject dragged = zones.SelectMany(Cards).FirstOrDefault(text => text.text == words.ElementAtOrDefault(1))?.gameObject;
            if (words[0] == "drag" && dragged == null)
            {
                WriteLine("No card " + line);
            }
            else if (words[0] == "drag")
            {
                PointerEventData eventData = new() { pointerDrag = dragged };
                // Calls follow Unity's order, drop before end drag; only pointerDrag is set on the
                // event.
                dragged.GetComponent<IBeginDragHandler>().OnBeginDrag(eventData);
                dragged.GetComponent<IDragHandler>().OnDrag(eventData);
                // A name matching no zone, such as Combiner, drops nowhere, yet OnEndDrag still
                // runs.
                zones.FirstOrDefault(zone => zone.name == words.ElementAtOrDefault(2))?.GetComponent<IDropHandler>().OnDrop(eventData);
                dragged.GetComponent<IEndDragHandler>().OnEndDrag(eventData);
            }
            else if (line == "combine")
            {
                combiner.col();
            }
            else if (line == "collect")
            {
                collect.CollectReward();
            }
            // RunFrame snapshots its behaviours first, so an object created during the first frame
            // starts only in the second.
            PlayerLoop.RunFrame(root);
            PlayerLoop.RunFrame(root);
            WriteLine(string.Join(" | ", zones.Select(zone => string.Join(" ", Cards(zone).Select(text => text.text))))
                + $" | {collect.name.text} | {collect.text.text} | {(panel.active ? "shown" : "hidden")}");
        }
    }
}
