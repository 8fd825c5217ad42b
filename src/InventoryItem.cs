/*
 * Marks a slot object with an int id and has no behaviour of its own.
 */
using UnityEngine;

public class InventoryItem : MonoBehaviour
{
    public int id;
}
