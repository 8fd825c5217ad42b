/*
 * Holds an item's title, description and sprite; Use only logs the title.
 */
using UnityEngine;

public class Item
{
    public string title;
    public string description;
    public Sprite sprite;

    public void Use()
    {
        Debug.Log("Used " + title);
    }
}
