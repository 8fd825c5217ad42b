/*
 * Groups an object, its Image and its Item, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item2d
{
    public GameObject obj;
    public Image sprite;
    public Item item;
}
