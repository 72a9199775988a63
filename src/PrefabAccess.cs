using UnityEngine;

/// <summary>
/// Scene singleton holding the prefabs that screens instantiate directly.
/// </summary>
public class PrefabAccess : MonoBehaviour
{
    public static PrefabAccess instance;

    [Header("Sidebar")]
    public GameObject SideBarPrefabParty;   //Party and location row (RightBarBox)
    public GameObject SideBarPrefabUnit;    //Raider row (RightBarBoxUnit)

    [Header("Crafting")]
    public GameObject InventoryBoxCrafting; //Item and recipe box (InventoryBoxSmall)

    void Awake()
    {
        // The first one to wake keeps the slot. A later PrefabAccess destroys its whole
        // GameObject, not just this component.
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }
}
