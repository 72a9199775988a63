/*
 * Shows a market screen that lists either the helmets a location sells or the helmets the player's
 * organization owns, and moves helmets and chips between the two. Open must run first because it
 * stores the location that every other method reads. Each mode switch, toggle selection and
 * completed trade rebuilds the grid through PopulateForSaleSlots. That method builds one panel per
 * helmet, showing stats, a price, and a buy or sell button bound to BuyHelmet or SellHelmet.
 * Buying costs the full itemCost, while selling pays itemCost divided by
 * GameData.equipmentSellDivider and is limited by the location's chips.
 */
using static Raiders;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HelmetWindow : MonoBehaviour
{
    [HideInInspector]
    Location SelectedLocation;
    [HideInInspector]
    public int toggle;
    [HideInInspector]
    public bool buyToggle;

    [Header("Buttons")]
    public Button BuyButton;
    public Button SellButton;

    [Header("Grids")]
    public GridLayoutGroup InventoryGrid;

    [Header("Labels")]
    public Text NoneLabel;
    public Text ScreenLabel;

    [Header("Other")]
    public IconTextTwoColumns Status;

    public ScrollRect scrollRect;
    /// <summary>
    /// Set by InitializeUpdateScroll and cleared inside UpdateScrollRect, so only the next rebuild
    /// resets the scroll position.
    /// </summary>
    bool updateScroll;

    //Open screen
    public void Open(Location _location, Party _party)
    {
        SelectedLocation = _location;
        buyToggle = true;

        ScreenLabel.text = GameText.helmets;
        NoneLabel.text = GameText.none;

        // In buy mode the Buy tab is hidden and the Sell tab shown, so the visible tab is the one
        // that switches modes.
        ToggleButtons.HideButton(BuyButton);
        ToggleButtons.ShowButton(SellButton);

        Status.Label.text = GameText.chips;
        // "n0" adds group separators and drops decimals, so 12345 is shown as 12,345 in a culture
        // that uses commas.
        Status.LabelTwo.text = PlayerOperation.chips.ToString("n0");
        Status.GetComponent<TooltipTrigger>().tooltipNumber = 56;

        PopulateForSaleSlots();
    }

    public void SelectToggle(int _select)
    {
        toggle = _select;
        PopulateForSaleSlots();
    }

    public void BuyToggle()
    {
        buyToggle = true;

        ToggleButtons.HideButton(BuyButton);
        ToggleButtons.ShowButton(SellButton);

        Status.Label.text = GameText.chips;
        Status.LabelTwo.text = PlayerOperation.chips.ToString("n0");
        Status.GetComponent<TooltipTrigger>().tooltipNumber = 56;

        PopulateForSaleSlots();
    }

    public void SellToggle()
    {
        buyToggle = false;

        ToggleButtons.ShowButton(BuyButton);
        ToggleButtons.HideButton(SellButton);

        Status.Label.text = GameText.chips;
        // Sell mode shows the location's chips instead, because those chips cap what the location
        // can pay.
        Status.LabelTwo.text = SelectedLocation.inventoryChips.ToString("n0");
        Status.GetComponent<TooltipTrigger>().tooltipNumber = 514;

        PopulateForSaleSlots();
    }

    public void PopulateForSaleSlots()
    {
        // INVENTORY
        //----------------------------------------------------
        for (int j = 0; j < InventoryGrid.transform.childCount; j++)
        {
            // Unity defers Destroy to the end of the frame, so childCount does not shrink during
            // the loop and indexing by j reaches every old panel.
            Destroy(InventoryGrid.transform.GetChild(j).gameObject);
        }

        List<Helmet> helmetInventory = SelectedLocation.HelmetsForSale;

        if (!buyToggle)
        {
            // This assigns a reference to the organization list rather than a copy; trades only
            // change these lists later, from button clicks.
            helmetInventory = PlayerOperation.OrganizationHelmets;
        }

        foreach (Helmet _helmet in helmetInventory)
        {
            GameObject T = Instantiate(Resources.Load<GameObject>("UI-MarketEquipmentPanel"));
            // Passing false keeps the prefab's local layout so the grid can position it.
            T.transform.SetParent(InventoryGrid.transform, false);
            T.transform.localPosition = Vector3.zero;

            MarketEquipmentPanel uiPanel = T.GetComponent<MarketEquipmentPanel>();

            //Label
            uiPanel.Label.text = _helmet.GetName();

            //Portrait
            GameSprites.instance.GetHelmetIcon(uiPanel.Portrait, _helmet);
            uiPanel.Label.GetComponent<TooltipTrigger>().CustomTooltipMessage(_helmet.GetName() + " (" + _helmet.GetHelmetType() + ")");

            //Armor
            uiPanel.IconTextArray[0].Portrait.sprite = GameSprites.instance.Icons[5];
            uiPanel.IconTextArray[0].Label.text = _helmet.GetArmorPoints().ToString();
            uiPanel.IconTextArray[0].ToolTrigger.tooltipNumber = 92;

            //HP
            uiPanel.IconTextArray[1].Portrait.sprite = GameSprites.instance.Icons[6];
            uiPanel.IconTextArray[1].Label.text = "+" + _helmet.GetHitPoints();
            uiPanel.IconTextArray[1].ToolTrigger.tooltipNumber = 89;

            //Stamina
            string _stamina = _helmet.staminaPenalty.ToString();
            if (_helmet.staminaPenalty <= 0)
            {
                // A penalty of 3 shows as "-3", while a penalty of 0 or less becomes "--" and
                // shows as "---".
                _stamina = "--";
            }

            uiPanel.IconTextArray[2].Portrait.sprite = GameSprites.instance.Icons[4];
            uiPanel.IconTextArray[2].Label.text = "-" + _stamina;
            uiPanel.IconTextArray[2].ToolTrigger.tooltipNumber = 90;

            //Crit Penalty
            uiPanel.IconTextArray[3].Portrait.sprite = GameSprites.instance.Icons[7];
            // A crit penalty of 10 shows as "-10%".
            uiPanel.IconTextArray[3].Label.text = "-" + _helmet.GetHitCritPenalty() + "%";
            uiPanel.IconTextArray[3].ToolTrigger.tooltipNumber = 91;

            //Update cost
            if (buyToggle)
            {
                uiPanel.CostLabel.text = _helmet.itemCost.ToString();
            }
            else
            {
                // Uses the same formula as SellHelmet; for example, an itemCost of 300 with a
                // divider of 3 shows 100.
                uiPanel.CostLabel.text = (_helmet.itemCost / GameData.equipmentSellDivider).ToString();
            }

            //Buttons
            uiPanel.BuyButton.onClick.RemoveAllListeners();
            uiPanel.SellButton.onClick.RemoveAllListeners();
            TooltipTrigger buyButton = uiPanel.BuyButton.GetComponent<TooltipTrigger>();
            TooltipTrigger sellButton = uiPanel.SellButton.GetComponent<TooltipTrigger>();

            //Populate mods
            //---------------------------------------
            uiPanel.PopulateMods(_helmet);

            //Set our buttons to buy or sell
            if (buyToggle)
            {
                uiPanel.BuyButton.gameObject.SetActive(true);
                uiPanel.SellButton.gameObject.SetActive(false);

                // Each foreach iteration captures its own _helmet, so each panel's button trades
                // its own helmet.
                uiPanel.BuyButton.onClick.AddListener(delegate { BuyHelmet(_helmet); });

                // A helmet the player cannot afford gets tooltip tt518 and its buy button is
                // passed to HideButton.
                if (_helmet.itemCost > PlayerOperation.chips)
                {
                    buyButton.CustomTooltipMessage(GameText.tt518);
                    ToggleButtons.HideButton(uiPanel.BuyButton);
                }
                else
                {
                    buyButton.CustomTooltipMessage("");
                    ToggleButtons.ShowButton(uiPanel.BuyButton);
                }
            }
            else
            {
                uiPanel.BuyButton.gameObject.SetActive(false);
                uiPanel.SellButton.gameObject.SetActive(true);

                uiPanel.SellButton.onClick.AddListener(delegate { SellHelmet(_helmet); });

                // A sale is blocked with tooltip tt519 when the location's chips are below the
                // sell price.
                if (_helmet.itemCost / GameData.equipmentSellDivider > SelectedLocation.inventoryChips)
                {
                    sellButton.CustomTooltipMessage(GameText.tt519);
                    ToggleButtons.HideButton(uiPanel.SellButton);
                }
                else
                {
                    sellButton.CustomTooltipMessage("");
                    ToggleButtons.ShowButton(uiPanel.SellButton);
                }
            }
        }

        //Show no inventory
        if (helmetInventory.Count == 0)
        {
            NoneLabel.gameObject.SetActive(true);
        }
        else
        {
            NoneLabel.gameObject.SetActive(false);
        }

        if (updateScroll)
        {
            StartCoroutine(UpdateScrollRect());
        }
    }

    void BuyHelmet(Helmet _helmet)
    {
        // Repeats the affordability check that was made when the panels were built; if it fails,
        // nothing changes.
        if (_helmet.itemCost > PlayerOperation.chips)
        {
            return;
        }

        // The location gains the full price and the player loses it, and the same Helmet object
        // moves from the location's list to the organization's list.
        SelectedLocation.AdjustChips(_helmet.itemCost);
        PlayerOperation.AdjustChips(-_helmet.itemCost);
        PlayerOperation.goodsPurchased += _helmet.itemCost;
        PlayerOperation.OrganizationHelmets.Add(_helmet);
        SelectedLocation.HelmetsForSale.Remove(_helmet);
        News.AddTransactions(50, _helmet.itemCost, _helmet.GetName());

        //Sound
        GameSounds.instance.PlaySubButton();
        GameSounds.instance.PlayChips();

        Status.Label.text = GameText.chips;
        Status.LabelTwo.text = PlayerOperation.chips.ToString("n0");
        Status.GetComponent<TooltipTrigger>().tooltipNumber = 56;

        // Rebuilding refreshes every panel's affordability after chips have changed.
        PopulateForSaleSlots();
    }

    void SellHelmet(Helmet _helmet)
    {
        if (_helmet.itemCost / GameData.equipmentSellDivider > SelectedLocation.inventoryChips)
        {
            return;
        }

        // With an itemCost of 300 and a divider of 3, the location loses 100, the player gains
        // 100, and goodsSold rises by 100.
        SelectedLocation.AdjustChips(-(_helmet.itemCost / GameData.equipmentSellDivider));
        PlayerOperation.AdjustChips((_helmet.itemCost / GameData.equipmentSellDivider));
        PlayerOperation.goodsSold += (_helmet.itemCost / GameData.equipmentSellDivider);
        PlayerOperation.OrganizationHelmets.Remove(_helmet);
        SelectedLocation.HelmetsForSale.Add(_helmet);
        News.AddTransactions(1, _helmet.itemCost / GameData.equipmentSellDivider, _helmet.GetName());

        //Sound
        GameSounds.instance.PlaySubButton();
        GameSounds.instance.PlayChips();

        Status.Label.text = GameText.chips;
        // Stays on the location's chips because the screen remains in sell mode.
        Status.LabelTwo.text = SelectedLocation.inventoryChips.ToString("n0");
        Status.GetComponent<TooltipTrigger>().tooltipNumber = 514;


        PopulateForSaleSlots();
    }

    //Close screen
    public void Close()
    {
        // Closing hands control back to LocationScreen.instance.Back.
        LocationScreen.instance.Back();
    }

    public void InitializeUpdateScroll()
    {
        updateScroll = true;
    }

    IEnumerator UpdateScrollRect()
    {
        //Delay
        yield return null;

        // Runs one frame after the rebuild, after the deferred destroys and new panels have taken
        // effect.
        updateScroll = false;
        // A normalized position of 1 is the top of the content.
        scrollRect.verticalNormalizedPosition = 1;
    }
}
