/*
 * Drives the inventory from text commands. Start builds a small scene and wires its objects into
 * an Inventory. Step applies one command and reports the resulting state, and Main runs Step on
 * each console line. Start must run before Step, which reads Inventory.instance and expects 22
 * slot objects after the prefab under the prefab's parent.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine, the scene and the player.
public static class Example
{
    public static void Start()
    {
        Inventory inventory = new GameObject().AddComponent<Inventory>();
        inventory.openInventory = new GameObject();
        inventory.closedInventory = new GameObject();
        inventory.inv3dObj = new GameObject().transform;
        // The highlight box starts hidden. Step reads its two Text children as the title and the
        // description.
        GameObject box = inventory.highlightBox = new GameObject();
        box.SetActive(false);
        for (int i = 0; i < 2; i++)
        {
            new GameObject().AddComponent<Text>().transform.parent = box.transform;
        }
        GameObject prefab = inventory.item2dPrefab = new GameObject();
        prefab.SetActive(false);
        prefab.AddComponent<Image>();
        prefab.AddComponent<InventoryItem>().transform.parent = new GameObject().transform;
        // Awake runs on every component before Start runs on any of them.
        inventory.gameObject.SendMessage("Awake");
        inventory.gameObject.SendMessage("Start");
    }

    public static string Step(string line)
    {
        Inventory inventory = Inventory.instance;
        Transform slots = inventory.item2dPrefab.transform.parent;
        string[] words = line.Split(' ');
        if (words[0] == "toggle")
        {
            inventory.OpenCloseInventory();
        }
        else if (words[0] == "add")
        {
            // For "add item3 3" the title is item3 and the description is "3"; any further words
            // are joined back into the description with spaces.
            inventory.AddItem(new Item() { title = words[1], description = string.Join(" ", words.Skip(2)) });
        }
        // Child 0 is the prefab; a hidden slot gets no pointer event.
        else if (slots.GetChild(int.Parse(words[1]) + 1).GetComponent<InventoryItem>() is { gameObject.activeSelf: true } item)
        {
            switch (words[0])
            {
                case "enter": inventory.ItemPointerEnter(item); break;
                case "exit": inventory.ItemPointerExit(item); break;
                case "click": inventory.UseItem(item); break;
            }
        }

        // After open or closed, lists the index of each active slot from 0 to 21. For example,
        // "closed 0 2" means slot 1 has been freed.
        string shown = (inventory.closedInventory.activeSelf ? "closed" : "open") + string.Concat(Enumerable.Range(0, 22).Select(i => slots.GetChild(i + 1).gameObject.activeSelf ? " " + i : ""));
        Transform box = inventory.highlightBox.transform;
        return box.gameObject.activeSelf ? shown + $" | {box.GetChild(0).GetComponent<Text>().text}: {box.GetChild(1).GetComponent<Text>().text} at {box.position.x},{box.position.y}" : shown;
    }

    public static void Main()
    {
        Start();
        // ReadLine gives null at the end of input, which ends the loop.
        while (Console.ReadLine() is string line)
        {
            Console.WriteLine(Step(line));
        }
    }
}
