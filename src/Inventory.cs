/*
 * Runs a 22-slot UI inventory grid built from a prefab. Added items go into the lowest-indexed
 * free slot, and using an item frees its slot. AddItem and UseItem keep totalItems, freeslots and
 * currentFreeSlot in step. Pointer callbacks use InventoryItem.id to find the slot whose title and
 * description the highlight box shows. The slot lists stay empty until Start runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so other scripts can reach it from their Start.
    /// </summary>
    public static Inventory instance;
    
    List<Item2d> itemsSlots = new List<Item2d>();
    bool open;
    /// <summary>
    /// Slot the next AddItem writes to; starts at 0, the first slot.
    /// </summary>
    int currentFreeSlot;
    int totalItems;

    bool[] freeslots;

    public GameObject openInventory;
    public GameObject closedInventory;

    public GameObject item2dPrefab;

    public Vector3 inventory3dPos;
    public Transform inv3dObj;

    public GameObject highlightBox;

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start ()
    {
        inventory3dPos = inv3dObj.position;
        
        int row = 0;
        int column = 0;
        for (int i = 0; i < 22; i++)
        {
            GameObject obj = Instantiate(item2dPrefab, Vector3.zero, Quaternion.identity);
            obj.transform.parent = item2dPrefab.transform.parent;
            // Each slot sits 40 units right of the previous one, and row 1 is 60 lower; for
            // example, i = 12 gives column 1, row 1.
            obj.transform.localPosition = new Vector3(item2dPrefab.transform.localPosition.x + (column * 40), item2dPrefab.transform.localPosition.y - (row * 60), 0);
            column++;
            // After the eleventh slot, the layout wraps to row 1, so each row holds 11 slots.
            if(i == 10)
            {
                column = 0;
                row = 1;
            }
            itemsSlots.Add(new Item2d() { obj = obj, sprite = obj.GetComponent<Image>() });
        }

        freeslots = new bool[itemsSlots.Count];

        for (int i = 0; i < freeslots.Length; i++)
        {
            freeslots[i] = true;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void ItemPointerEnter(InventoryItem i)
    {
        highlightBox.SetActive(true);
        highlightBox.transform.position = itemsSlots[i.id].obj.transform.position;
        highlightBox.transform.GetChild(0).GetComponent<Text>().text = itemsSlots[i.id].item.title;
        highlightBox.transform.GetChild(1).GetComponent<Text>().text = itemsSlots[i.id].item.description;
    }

    public void ItemPointerExit(InventoryItem i)
    {
        highlightBox.SetActive(false);
    }

    public void OpenCloseInventory()
    {
        // Reads open before flipping it, so a closed inventory shows its open panel.
        openInventory.SetActive(!open);
        closedInventory.SetActive(open);
        open = !open;
    }

    public void AddItem(Item item)
    {
        // A full grid ignores new items.
        if(totalItems < itemsSlots.Count)
        {
            itemsSlots[currentFreeSlot].item = item;
            itemsSlots[currentFreeSlot].sprite.sprite = item.sprite;
            itemsSlots[currentFreeSlot].obj.SetActive(true);
            // This id ties pointer and use callbacks back to this slot.
            itemsSlots[currentFreeSlot].obj.GetComponent<InventoryItem>().id = currentFreeSlot;

            totalItems++;
            freeslots[currentFreeSlot] = false;

            // Scans from 0, so slots freed by UseItem get refilled before later ones.
            for (int i = 0; i < freeslots.Length; i++)
            {
                if(freeslots[i])
                {
                    currentFreeSlot = i;
                    break;
                }
            }
        }
    }

    public void UseItem(InventoryItem i)
    {
        itemsSlots[i.id].item.Use();
        highlightBox.SetActive(false);
        itemsSlots[i.id].obj.SetActive(false);
        totalItems--;
        freeslots[i.id] = true;

        for (int j = 0; j < freeslots.Length; j++)
        {
            if (freeslots[j])
            {
                currentFreeSlot = j;
                break;
            }
        }
    }
}
