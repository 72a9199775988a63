/*
 * Runs the black-market selling panel: the player picks one of eighteen stock slots, queues a
 * count to sell, and trades it for chips taken from the trader's pool. Open fills every slot from
 * the player's first hideout and the game's prices, then SelectResource and PopulateSellSection
 * redraw the sell panel for the chosen slot and show or hide the Add, Subtract, Sell and Sell-all
 * buttons. Two fields are shared by every method: selectedResource, the slot index each switch
 * keys on, and resourceAmountAdded, the queued count that the add and subtract methods change
 * before each redraw. SellResources and SellAllResources take the goods from the hideout and the
 * sale total from the trader, record the sale, then rerun Open, which resets the selection to slot
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Public UI references are assigned in the Unity inspector. The methods index ResourceItems[0] to
/// ResourceItems[17] directly, so the array needs at least eighteen entries in the same order as
/// the numbered regions below.
/// </summary>
public class ResourcesScreen : MonoBehaviour
{
    /// <summary>
    /// AvailableAmountLabel receives the selected slot's stock/capacity text, AmountToSellLabel the
    /// queued count, and ChipAmountSoldLabel the chips that count would fetch; PopulateSellSection
    /// rewrites all three on every redraw.
    /// </summary>
    [Header("Labels")]
    public Text ScreenLabel, BlackMarketLabel, TraderChipsLabel,
        ResourceLabel, ResourceDescriptionLabel, AvailableLabel, AvailableAmountLabel, AmountToSellLabel, ChipAmountSoldLabel;

    /// <summary>
    /// Slot i here is the same resource as case i in every switch of this class (0 water up to 17
    /// rubber), so reordering the array means reordering every switch and region too.
    /// </summary>
    [Header("Resources")]
    public ResourceBoxSmall[] ResourceItems;

    /// <summary>
    /// PopulateSellSection sets this twice on each redraw, first to slot 0's sprite and then to the
    /// selected slot's sprite inside its switch, so any index without a case keeps the water
    /// sprite.
    /// </summary>
    [Header("Sell Image")]
    public Image SellImage;

    /// <summary>
    /// Their visibility is recomputed only by PopulateSellSection, which every action method calls
    /// at its end; the handlers below rely on that to keep the buttons consistent with the queued
    /// count.
    /// </summary>
    [Header("Buttons")]
    public Button AddButton, SubtractButton, SellButton, SellAllButton;

    /// <summary>
    /// Used only by OpenLedgerScreen, which activates it and then opens it.
    /// </summary>
    [Header("Misc")]
    public LedgerScreen LedgerScreen;

    /// <summary>
    /// Index 0 to 17 of the chosen slot. It is set only by SelectResource, and Open resets it to 0,
    /// so a completed sale always returns the panel to the first slot.
    /// </summary>
    [HideInInspector] public int selectedResource;
    /// <summary>
    /// Units queued for sale on the selected slot. It starts at 0, resets on every selection, open
    /// and sale, and is priced as this count times the slot's per-unit cost in GetChipAmount and
    /// SellResources.
    /// </summary>
    [HideInInspector] public int resourceAmountAdded;

    /// <summary>
    /// Entry point for showing the panel; SellResources and SellAllResources also call it to
    /// refresh after a sale.
    /// </summary>
    public void Open()
    {
        ScreenLabel.text = GameText.resources;

        RaiderHideout hideout = Lists.PlayerBaseList[0];

        // This label gets the same open text every time; whether selling is actually allowed is
        // decided per button in PopulateSellSection through blackMarketAvailable.
        BlackMarketLabel.text = GameText.blackMarketOpen;

        // Clears any count left from an earlier visit, before the redraws below read it.
        resourceAmountAdded = 0;

        // SelectResource runs before the slots are filled, so the sell panel it draws copies slot
        // texts that PopulateResourceSection has not yet refreshed; the final PopulateSellSection
        // call is what makes the panel match the fresh slot data.
        selectedResource = 0;
        SelectResource(selectedResource);
        // Rewrites every slot's stock, capacity and price from the hideout and GameData.
        PopulateResourceSection();
        // Second redraw of the sell panel, now reading the slot labels that were just filled.
        PopulateSellSection();
    }


    /// <summary>
    /// Makes slot _input the current one and redraws the sell panel. _input is used directly as an
    /// array index, so a value outside ResourceItems throws; values 18 and above that are still
    /// inside the array match no switch case and give zero costs.
    /// </summary>
    public void SelectResource(int _input)
    {
        // The queued count belongs to the previous slot, so it is reset; otherwise 5 units of meat
        // queued before switching to camels would be priced as 5 camels.
        resourceAmountAdded = 0;
        selectedResource = _input;

        // Turns off every slot's highlight so that only the selected one stays lit after the next
        // step.
        for (int i = 0; i < ResourceItems.Length; i++)
        {
            ResourceItems[i].SelectedPanel.gameObject.SetActive(false);
        }

        // Lights the chosen slot's highlight panel.
        ResourceItems[_input].SelectedPanel.gameObject.SetActive(true);

        // Plays on every call, including the call made from Open after each sale.
        GameSounds.instance.PlaySelect();

        // Redraws prices, counts and button visibility for the new slot with the count now at 0.
        PopulateSellSection();
    }


    /// <summary>
    /// Fills all eighteen slots from the player's first hideout. Each region follows the same
    /// pattern: sprite, name, description, a stock/capacity line and a per-unit price line.
    /// PopulateSellSection later copies the name, description and stock line out of these widgets,
    /// so those texts must be set here first.
    /// </summary>
    private void PopulateResourceSection()
    {
        // Every stock figure in this class comes from the first entry of the player base list.
        RaiderHideout hideout = Lists.PlayerBaseList[0];

        #region 0 - WATER
        // Consumables slots 0 to 3 take Consumables sprites 0 to 3 in order; the same sprite
        // indexes are repeated in the switch in PopulateSellSection.
        ResourceItems[0].Portrait.sprite = GameSprites.instance.Consumables[0];
        ResourceItems[0].Label.text = GameText.water;
        ResourceItems[0].Description.text = GameText.waterDesc;

        ResourceItems[0].Amount.Label.text = GameText.amount;
        // Built as stock then "/" then capacity; with 12 water and a capacity of 50 the label
        // reads "12/50". PopulateSellSection copies this exact text into AvailableAmountLabel.
        ResourceItems[0].Amount.LabelTwo.text = hideout.inventoryWater + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[0].Price.Label.text = GameText.price;
        // The displayed price is the same GameData.waterCost that GetChipAmount, the chip checks
        // and both sale methods multiply by, so the shown number is the real per-unit chip value.
        ResourceItems[0].Price.LabelTwo.text = GameData.waterCost.ToString();
        #endregion

        #region 1 - MEAT
        ResourceItems[1].Portrait.sprite = GameSprites.instance.Consumables[1];
        ResourceItems[1].Label.text = GameText.meat;
        ResourceItems[1].Description.text = GameText.meatDesc;

        ResourceItems[1].Amount.Label.text = GameText.amount;
        ResourceItems[1].Amount.LabelTwo.text = hideout.inventoryMeat + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[1].Price.Label.text = GameText.price;
        ResourceItems[1].Price.LabelTwo.text = GameData.meatCost.ToString();
        #endregion

        #region 2 - BEER
        ResourceItems[2].Portrait.sprite = GameSprites.instance.Consumables[2];
        ResourceItems[2].Label.text = GameText.beer;
        ResourceItems[2].Description.text = GameText.beerDesc;

        ResourceItems[2].Amount.Label.text = GameText.amount;
        ResourceItems[2].Amount.LabelTwo.text = hideout.inventoryBeer + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[2].Price.Label.text = GameText.price;
        ResourceItems[2].Price.LabelTwo.text = GameData.beerCost.ToString();
        #endregion

        #region 3 - AMMO
        ResourceItems[3].Portrait.sprite = GameSprites.instance.Consumables[3];
        ResourceItems[3].Label.text = GameText.ammo;
        ResourceItems[3].Description.text = GameText.ammoDesc;

        ResourceItems[3].Amount.Label.text = GameText.amount;
        ResourceItems[3].Amount.LabelTwo.text = hideout.inventoryAmmo + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[3].Price.Label.text = GameText.price;
        ResourceItems[3].Price.LabelTwo.text = GameData.ammoCost.ToString();
        #endregion

        #region 4 - CAMEL
        // Livestock slots 4 and 5 use the Livestock sprite array and, unlike every other slot,
        // measure stock against CalculateLivestockCapacity.
        ResourceItems[4].Portrait.sprite = GameSprites.instance.Livestock[0];
        ResourceItems[4].Label.text = GameText.camels;
        ResourceItems[4].Description.text = GameText.camelDesc;

        ResourceItems[4].Amount.Label.text = GameText.amount;
        // Camels are shown against the livestock limit, e.g. "3/10" when that capacity returns 10.
        ResourceItems[4].Amount.LabelTwo.text = hideout.inventoryCamels + "/" + Raiders.PlayerOperation.CalculateLivestockCapacity();

        ResourceItems[4].Price.Label.text = GameText.price;
        ResourceItems[4].Price.LabelTwo.text = GameData.camelCost.ToString();
        #endregion

        #region 5 - CATTLE
        ResourceItems[5].Portrait.sprite = GameSprites.instance.Livestock[1];
        ResourceItems[5].Label.text = GameText.cattle;
        ResourceItems[5].Description.text = GameText.cattleDesc;

        ResourceItems[5].Amount.Label.text = GameText.amount;
        // Cattle shares the livestock capacity with camels, so both slots show the same right-hand
        // number.
        ResourceItems[5].Amount.LabelTwo.text = hideout.inventoryCattle + "/" + Raiders.PlayerOperation.CalculateLivestockCapacity();

        ResourceItems[5].Price.Label.text = GameText.price;
        ResourceItems[5].Price.LabelTwo.text = GameData.cattleCost.ToString();
        #endregion

        #region 6 - COTTON
        // From here the sprites come from the Resources and Products arrays, and their indexes do
        // not follow slot order; each index is repeated in the PopulateSellSection switch and both
        // places must change together.
        ResourceItems[6].Portrait.sprite = GameSprites.instance.Resources[0];
        ResourceItems[6].Label.text = GameText.cotton;
        ResourceItems[6].Description.text = GameText.cottonDesc;

        ResourceItems[6].Amount.Label.text = GameText.amount;
        ResourceItems[6].Amount.LabelTwo.text = hideout.inventoryCotton + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[6].Price.Label.text = GameText.price;
        ResourceItems[6].Price.LabelTwo.text = GameData.cottonCost.ToString();
        #endregion

        #region 7 - WOOD
        ResourceItems[7].Portrait.sprite = GameSprites.instance.Resources[1];
        ResourceItems[7].Label.text = GameText.wood;
        ResourceItems[7].Description.text = GameText.woodDesc;

        ResourceItems[7].Amount.Label.text = GameText.amount;
        ResourceItems[7].Amount.LabelTwo.text = hideout.inventoryWood + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[7].Price.Label.text = GameText.price;
        ResourceItems[7].Price.LabelTwo.text = GameData.woodCost.ToString();
        #endregion

        #region 8 - BARLEY
        ResourceItems[8].Portrait.sprite = GameSprites.instance.Resources[2];
        ResourceItems[8].Label.text = GameText.barley;
        ResourceItems[8].Description.text = GameText.barleyDesc;

        ResourceItems[8].Amount.Label.text = GameText.amount;
        ResourceItems[8].Amount.LabelTwo.text = hideout.inventoryBarley + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[8].Price.Label.text = GameText.price;
        ResourceItems[8].Price.LabelTwo.text = GameData.barleyCost.ToString();
        #endregion

        #region 9 - GARBAGE
        // Garbage uses Resources sprite 4 while saltpeter, a later slot, uses Resources sprite 3.
        ResourceItems[9].Portrait.sprite = GameSprites.instance.Resources[4];
        ResourceItems[9].Label.text = GameText.garbage;
        ResourceItems[9].Description.text = GameText.garbageDesc;

        ResourceItems[9].Amount.Label.text = GameText.amount;
        ResourceItems[9].Amount.LabelTwo.text = hideout.inventoryGarbage + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[9].Price.Label.text = GameText.price;
        ResourceItems[9].Price.LabelTwo.text = GameData.garbageCost.ToString();
        #endregion

        #region 10 - SCRAP
        // Scrap takes Resources sprite 6, after hide's 5 in the array but before it in slot order.
        ResourceItems[10].Portrait.sprite = GameSprites.instance.Resources[6];
        ResourceItems[10].Label.text = GameText.scrap;
        ResourceItems[10].Description.text = GameText.scrapDesc;

        ResourceItems[10].Amount.Label.text = GameText.amount;
        ResourceItems[10].Amount.LabelTwo.text = hideout.inventoryScrap + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[10].Price.Label.text = GameText.price;
        ResourceItems[10].Price.LabelTwo.text = GameData.scrapCost.ToString();
        #endregion

        #region 11 - HIDE
        ResourceItems[11].Portrait.sprite = GameSprites.instance.Resources[5];
        ResourceItems[11].Label.text = GameText.hide;
        ResourceItems[11].Description.text = GameText.hideDesc;

        ResourceItems[11].Amount.Label.text = GameText.amount;
        ResourceItems[11].Amount.LabelTwo.text = hideout.inventoryHide + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[11].Price.Label.text = GameText.price;
        ResourceItems[11].Price.LabelTwo.text = GameData.hideCost.ToString();
        #endregion

        #region 12 - SALTPETER
        // Saltpeter takes Resources sprite 3, the gap left between barley's 2 and garbage's 4.
        ResourceItems[12].Portrait.sprite = GameSprites.instance.Resources[3];
        ResourceItems[12].Label.text = GameText.saltpeter;
        ResourceItems[12].Description.text = GameText.saltpeterDesc;

        ResourceItems[12].Amount.Label.text = GameText.amount;
        ResourceItems[12].Amount.LabelTwo.text = hideout.inventorySaltpeter + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[12].Price.Label.text = GameText.price;
        ResourceItems[12].Price.LabelTwo.text = GameData.saltpeterCost.ToString();
        #endregion

        #region 13 - PLASTIC
        // Products sprites are also out of order: plastic 0, steel 1, leather 2, cloth 3.
        ResourceItems[13].Portrait.sprite = GameSprites.instance.Products[0];
        ResourceItems[13].Label.text = GameText.plastic;
        ResourceItems[13].Description.text = GameText.plasticDesc;

        ResourceItems[13].Amount.Label.text = GameText.amount;
        ResourceItems[13].Amount.LabelTwo.text = hideout.inventoryPlastic + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[13].Price.Label.text = GameText.price;
        ResourceItems[13].Price.LabelTwo.text = GameData.plasticCost.ToString();
        #endregion

        #region 14 - LEATHER
        ResourceItems[14].Portrait.sprite = GameSprites.instance.Products[2];
        ResourceItems[14].Label.text = GameText.leather;
        ResourceItems[14].Description.text = GameText.leatherDesc;

        ResourceItems[14].Amount.Label.text = GameText.amount;
        ResourceItems[14].Amount.LabelTwo.text = hideout.inventoryLeather + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[14].Price.Label.text = GameText.price;
        ResourceItems[14].Price.LabelTwo.text = GameData.leatherCost.ToString();
        #endregion

        #region 15 - STEEL
        ResourceItems[15].Portrait.sprite = GameSprites.instance.Products[1];
        ResourceItems[15].Label.text = GameText.steel;
        ResourceItems[15].Description.text = GameText.steelDesc;

        ResourceItems[15].Amount.Label.text = GameText.amount;
        ResourceItems[15].Amount.LabelTwo.text = hideout.inventorySteel + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[15].Price.Label.text = GameText.price;
        ResourceItems[15].Price.LabelTwo.text = GameData.steelCost.ToString();
        #endregion

        #region 16 - CLOTH
        ResourceItems[16].Portrait.sprite = GameSprites.instance.Products[3];
        ResourceItems[16].Label.text = GameText.cloth;
        ResourceItems[16].Description.text = GameText.clothDesc;

        ResourceItems[16].Amount.Label.text = GameText.amount;
        ResourceItems[16].Amount.LabelTwo.text = hideout.inventoryCloth + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[16].Price.Label.text = GameText.price;
        ResourceItems[16].Price.LabelTwo.text = GameData.clothCost.ToString();
        #endregion

        #region 17 - RUBBER
        // Rubber takes Resources sprite 9; the other Resources entries used by the slots are 0 to
        // 6.
        ResourceItems[17].Portrait.sprite = GameSprites.instance.Resources[9];
        ResourceItems[17].Label.text = GameText.rubber;
        ResourceItems[17].Description.text = GameText.rubberDesc;

        ResourceItems[17].Amount.Label.text = GameText.amount;
        ResourceItems[17].Amount.LabelTwo.text = hideout.inventoryRubber + "/" + Raiders.PlayerOperation.CalculateResourceCapacity();

        ResourceItems[17].Price.Label.text = GameText.price;
        ResourceItems[17].Price.LabelTwo.text = GameData.rubberCost.ToString();
        #endregion

    }

    /// <summary>
    /// Redraws the right-hand sell panel for selectedResource and resourceAmountAdded and decides
    /// which buttons are offered. Every handler calls it last, so its conditions are what limit the
    /// next click: Add needs stock above the queued count and enough trader chips for one more
    /// unit, Sell-all needs the trader to afford the whole stock, and Sell and Subtract need a
    /// non-zero count.
    /// </summary>
    private void PopulateSellSection()
    {
        RaiderHideout hideout = Lists.PlayerBaseList[0];

        // The trader's pool, which both sale methods reduce; it caps every chip check below.
        TraderChipsLabel.text = GameText.chipsAvailable + ": " + Raiders.PlayerOperation.blackMarketChipsAvailable;

        // Placeholder sprite; the switch below replaces it for slots 0 to 17.
        SellImage.sprite = GameSprites.instance.Consumables[0];
        // Copies the texts PopulateResourceSection wrote into the selected slot, so the panel
        // shows whatever that slot held at the moment of this call.
        ResourceLabel.text = ResourceItems[selectedResource].Label.text;
        ResourceDescriptionLabel.text = ResourceItems[selectedResource].Description.text;
        AvailableLabel.text = GameText.available;
        // Receives the slot's "stock/capacity" text, which the TrimStart at the end of this method
        // then adjusts.
        AvailableAmountLabel.text = ResourceItems[selectedResource].Amount.LabelTwo.text;
        // The queued count, e.g. "4" after four single Add clicks.
        AmountToSellLabel.text = resourceAmountAdded.ToString();

        // Tooltip components on the sell buttons; their texts are set after the buttons'
        // visibility is decided below.
        TooltipTrigger buttonSell = SellButton.GetComponent<TooltipTrigger>();
        TooltipTrigger buttonSellAll = SellAllButton.GetComponent<TooltipTrigger>();

        // The chips the queued count would earn; with 4 units at a price of 5 the label shows 20.
        int chipAmountSold = GetChipAmount();
        ChipAmountSoldLabel.text = chipAmountSold.ToString();

        // One case per slot, each setting the slot's sprite and then the Add and Sell-all
        // visibility from that slot's own stock field. The cases differ only in the sprite and
        // inventory field used.
        switch (selectedResource)
        {
            #region 0 - WATER
            case 0:
                SellImage.sprite = GameSprites.instance.Consumables[0];

                // Add is offered when the market is available, stock is non-zero, the queued count
                // is still below stock, and the trader can pay for one more unit. With 3 water in
                // stock and 3 queued, the third test fails and Add is hidden, so single clicks
                // cannot queue more than the stock.
                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryWater != 0
                    && resourceAmountAdded < hideout.inventoryWater && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                // Sell-all needs the same conditions except the stock limit, and the trader must be
                // able to pay for the whole stock.
                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryWater != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 1 - MEAT
            case 1:
                SellImage.sprite = GameSprites.instance.Consumables[1];

                // Same pattern as water, against inventoryMeat.
                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryMeat != 0
                    && resourceAmountAdded < hideout.inventoryMeat && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryMeat != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 2 - BEER
            case 2:
                SellImage.sprite = GameSprites.instance.Consumables[2];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryBeer != 0
                    && resourceAmountAdded < hideout.inventoryBeer && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryBeer != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 3 - AMMO
            case 3:
                SellImage.sprite = GameSprites.instance.Consumables[3];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryAmmo != 0
                    && resourceAmountAdded < hideout.inventoryAmmo && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryAmmo != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 4 - CAMEL
            // The livestock cases follow the same tests against inventoryCamels and
            // inventoryCattle; only the sprite source differs.
            case 4:
                SellImage.sprite = GameSprites.instance.Livestock[0];

                // With 0 camels the second test fails at once, so both Add and Sell-all stay
                // hidden whatever the chips.
                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryCamels != 0
                    && resourceAmountAdded < hideout.inventoryCamels && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryCamels != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 5 - CATTLE
            case 5:
                SellImage.sprite = GameSprites.instance.Livestock[1];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryCattle != 0
                    && resourceAmountAdded < hideout.inventoryCattle && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryCattle != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 6 - COTTON
            case 6:
                SellImage.sprite = GameSprites.instance.Resources[0];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryCotton != 0
                    && resourceAmountAdded < hideout.inventoryCotton && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryCotton != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 7 - WOOD
            case 7:
                SellImage.sprite = GameSprites.instance.Resources[1];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryWood != 0
                    && resourceAmountAdded < hideout.inventoryWood && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryWood != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 8 - BARLEY
            // From here to the last case, the sprite indexes must match the ones
            // PopulateResourceSection used for the same slot.
            case 8:
                SellImage.sprite = GameSprites.instance.Resources[2];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryBarley != 0
                    && resourceAmountAdded < hideout.inventoryBarley && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryBarley != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 9 - GARBAGE
            case 9:
                SellImage.sprite = GameSprites.instance.Resources[4];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryGarbage != 0
                    && resourceAmountAdded < hideout.inventoryGarbage && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryGarbage != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 10 - SCRAP
            case 10:
                SellImage.sprite = GameSprites.instance.Resources[6];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryScrap != 0
                    && resourceAmountAdded < hideout.inventoryScrap && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryScrap != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 11 - HIDE
            case 11:
                SellImage.sprite = GameSprites.instance.Resources[5];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryHide != 0
                    && resourceAmountAdded < hideout.inventoryHide && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryHide != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 12 - SALTPETER
            case 12:
                SellImage.sprite = GameSprites.instance.Resources[3];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventorySaltpeter != 0
                    && resourceAmountAdded < hideout.inventorySaltpeter && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventorySaltpeter != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 13 - PLASTIC
            case 13:
                SellImage.sprite = GameSprites.instance.Products[0];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryPlastic != 0
                    && resourceAmountAdded < hideout.inventoryPlastic && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryPlastic != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 14 - LEATHER
            case 14:
                SellImage.sprite = GameSprites.instance.Products[2];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryLeather != 0
                    && resourceAmountAdded < hideout.inventoryLeather && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryLeather != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 15 - STEEL
            case 15:
                SellImage.sprite = GameSprites.instance.Products[1];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventorySteel != 0
                    && resourceAmountAdded < hideout.inventorySteel && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventorySteel != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 16 - CLOTH
            case 16:
                SellImage.sprite = GameSprites.instance.Products[3];

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryCloth != 0
                    && resourceAmountAdded < hideout.inventoryCloth && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryCloth != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
            #endregion

            #region 17 - RUBBER
            case 17:
                SellImage.sprite = GameSprites.instance.Resources[9];

                // Last slot; indexes above 17 reach no case and leave Add and Sell-all in whatever
                // state they already had.
                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryRubber != 0
                    && resourceAmountAdded < hideout.inventoryRubber && CheckTraderEnoughChips())
                {
                    ToggleButtons.ShowButton(AddButton);
                }
                else
                {
                    ToggleButtons.HideButton(AddButton);
                }

                if (Raiders.PlayerOperation.blackMarketAvailable == true && hideout.inventoryRubber != 0
                    && CheckTraderEnoughChipsSellAll())
                {
                    ToggleButtons.ShowButton(SellAllButton);
                }
                else
                {
                    ToggleButtons.HideButton(SellAllButton);
                }

                break;
                #endregion
        }

        // Unlike Add and Sell-all, the Sell button depends only on the queued count, so it appears
        // as soon as at least one unit is queued.
        if (resourceAmountAdded != 0)
        {
            ToggleButtons.ShowButton(SellButton);
        }
        else
        {
            ToggleButtons.HideButton(SellButton);
        }

        // These checks read each button's state after the Show/Hide calls above; reordering them
        // would set the tooltips from the previous redraw's state.
        if (SellButton.IsInteractable() == false)
        {
            // Non-interactable buttons get tooltip entry 122; interactable ones get an empty
            // custom message in the else branch.
            buttonSell.tooltipNumber = 122;
        }
        else { buttonSell.CustomTooltipMessage(""); }

        // Same tooltip rule for the Sell-all button, using the visibility set in the switch.
        if (SellAllButton.IsInteractable() == false)
        {
            buttonSellAll.tooltipNumber = 122;
        }
        else { buttonSellAll.CustomTooltipMessage(""); }

        // Subtract is offered only with something queued, which keeps SubtractResource from being
        // reached at count 0 through this button.
        if (resourceAmountAdded != 0)
        {
            ToggleButtons.ShowButton(SubtractButton);
        }
        else
        {
            ToggleButtons.HideButton(SubtractButton);
        }

        // TrimStart with a character array removes any leading run of the characters A, m, o, u,
        // n, t and colon, not the exact word; a label like "12/50" starts with a digit and is left
        // unchanged.
        string toRemove = "Amount:";
        AvailableAmountLabel.text = AvailableAmountLabel.text.TrimStart(toRemove.ToCharArray());
    }


    /// <summary>
    /// Button handler for Add. Holding either Shift key switches to a step of up to ten units;
    /// otherwise one unit is queued.
    /// </summary>
    public void AddResource()
    {
        if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
        {
            AddMultiple();
        }
        else
        {
            // The single step does no stock or chip test of its own; it relies on
            // PopulateSellSection showing Add only when one more unit is both in stock and
            // affordable.
            resourceAmountAdded++;
            PopulateSellSection();
        }
    }


    /// <summary>
    /// Button handler for Subtract; Shift takes away up to ten units at once, otherwise one.
    /// </summary>
    public void SubtractResource()
    {
        if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
        {
            SubtractMultiple();
        }
        else
        {
            // No lower bound here; the count stays at zero or above because Subtract is offered
            // only when the count is non-zero.
            resourceAmountAdded--;
            PopulateSellSection();
        }
    }


    /// <summary>
    /// Queues up to ten more units for the selected slot, stopping early when stock runs out or the
    /// trader cannot pay for the next unit, then redraws.
    /// </summary>
    public void AddMultiple()
    {
        // loopCount runs from 1 while it is below 11, which allows at most ten increments per
        // call.
        int loopCount = 1;
        int loopAmount = 11;

        switch(selectedResource)
        {
            #region 0 - WATER
            case 0:
                // Each pass re-tests stock and CheckTraderEnoughChips, which prices the count plus
                // one. With a price of 3, 20 trader chips, 50 water and nothing queued, the passes
                // go up to 6 units (18 chips) and stop because 7 units would cost 21.
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryWater && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

            break;
            #endregion

            #region 1 - MEAT
            case 1:

                // Same bounded loop against inventoryMeat.
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryMeat && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 2 - BEER
            case 2:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryBeer && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 3 - AMMO
            case 3:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryAmmo && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 4 - CAMEL
            case 4:
                // Camels are limited by inventoryCamels just like the other slots; livestock
                // capacity plays no part in selling.
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryCamels && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 5 - CATTLE
            case 5:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryCattle && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 6 - COTTON
            case 6:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryCotton && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 7 - WOOD
            case 7:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryWood && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 8 - BARLEY
            case 8:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryBarley && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 9 - GARBAGE
            case 9:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryGarbage && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 10 - SCRAP
            case 10:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryScrap && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 11 - HIDE
            case 11:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryHide && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 12 - SALTPETER
            case 12:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventorySaltpeter && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 13 - PLASTIC
            case 13:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryPlastic && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 14 - LEATHER
            case 14:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryLeather && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 15 - STEEL
            case 15:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventorySteel && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 16 - CLOTH
            case 16:
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryCloth && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
            #endregion

            #region 17 - RUBBER
            case 17:
                // Last slot; for indexes without a case the count is left unchanged.
                while (loopCount < loopAmount && resourceAmountAdded < Lists.PlayerBaseList[0].inventoryRubber && CheckTraderEnoughChips())
                {
                    resourceAmountAdded++;
                    loopCount++;
                }

                break;
                #endregion
        }

        // Always redraws, even when the loop added nothing, so the buttons reflect any limit that
        // was reached.
        PopulateSellSection();
    }


    /// <summary>
    /// Removes up to ten units from the queued count; with fewer than ten queued it empties the
    /// count to zero rather than going negative.
    /// </summary>
    public void SubtractMultiple()
    {
        // Snapshot of the count used to choose the step size.
        int numberAdded = resourceAmountAdded;

        // Example: 14 queued becomes 4; 7 queued takes the else branch and becomes 0.
        if (numberAdded >= 10)
        {
            resourceAmountAdded = resourceAmountAdded - 10;
        }
        else
        {
            // Subtracting the whole current count, which always gives exactly zero.
            resourceAmountAdded = resourceAmountAdded - numberAdded;
        }

        // Redraws so the Sell and Subtract buttons hide when the count has reached zero.
        PopulateSellSection();
    }


    /// <summary>
    /// Returns the chips the queued count would earn for the selected slot: count times that slot's
    /// GameData price. It only reads state, and indexes without a case return 0.
    /// </summary>
    public int GetChipAmount()
    {
        // Stays 0 for any index outside 0 to 17.
        int cost = 0;

        switch(selectedResource)
        {
            #region 0 - WATER
            case 0:
                // Example: 4 water at a price of 5 gives 20 chips.
                cost = resourceAmountAdded * GameData.waterCost;

                break;
            #endregion

            #region 1 - MEAT
            case 1:

                // Each case multiplies the same queued count by its own resource price; these
                // prices are the ones shown in PopulateResourceSection.
                cost = resourceAmountAdded * GameData.meatCost;

                break;
            #endregion

            #region 2 - BEER
            case 2:
                cost = resourceAmountAdded * GameData.beerCost;

                break;
            #endregion

            #region 3 - AMMO
            case 3:

                cost = resourceAmountAdded * GameData.ammoCost;

                break;
            #endregion

            #region 4 - CAMEL
            case 4:

                cost = resourceAmountAdded * GameData.camelCost;

                break;
            #endregion

            #region 5 - CATTLE
            case 5:

                cost = resourceAmountAdded * GameData.cattleCost;

                break;
            #endregion

            #region 6 - COTTON
            case 6:

                cost = resourceAmountAdded * GameData.cottonCost;

                break;
            #endregion

            #region 7 - WOOD
            case 7:

                cost = resourceAmountAdded * GameData.woodCost;

                break;
            #endregion

            #region 8 - BARLEY
            case 8:

                cost = resourceAmountAdded * GameData.barleyCost;

                break;
            #endregion

            #region 9 - GARBAGE
            case 9:

                cost = resourceAmountAdded * GameData.garbageCost;

                break;
            #endregion

            #region 10 - SCRAP
            case 10:

                cost = resourceAmountAdded * GameData.scrapCost;

                break;
            #endregion

            #region 11 - HIDE
            case 11:

                cost = resourceAmountAdded * GameData.hideCost;

                break;
            #endregion

            #region 12 - SALTPETER
            case 12:

                cost = resourceAmountAdded * GameData.saltpeterCost;

                break;
            #endregion

            #region 13 - PLASTIC
            case 13:

                cost = resourceAmountAdded * GameData.plasticCost;

                break;
            #endregion

            #region 14 - LEATHER
            case 14:

                cost = resourceAmountAdded * GameData.leatherCost;

                break;
            #endregion

            #region 15 - STEEL
            case 15:

                cost = resourceAmountAdded * GameData.steelCost;

                break;
            #endregion

            #region 16 - CLOTH
            case 16:

                cost = resourceAmountAdded * GameData.clothCost;

                break;
            #endregion

            #region 17 - RUBBER
            case 17:

                // Last case; the result is what PopulateSellSection writes into
                // ChipAmountSoldLabel.
                cost = resourceAmountAdded * GameData.rubberCost;

                break;
                #endregion
        }

        return cost;
    }


    /// <summary>
    /// Sells the queued count of the selected resource: the case computes the total, takes the
    /// units from the hideout and logs the transaction, then the shared steps after the switch move
    /// the chips and refresh the screen. It does not re-check stock or chips itself and relies on
    /// the Sell button having been reached through the guarded Add path.
    /// </summary>
    public void SellResources()
    {
        // The same hideout entry whose stock the panel displayed.
        RaiderHideout hideout = Lists.PlayerBaseList[0];

        // Stays 0 for indexes without a case, so the chip steps after the switch then change
        // nothing.
        int chipAmountSold = 0;

        switch (selectedResource)
        {
            #region 0 - WATER
            case 0:
                // Example: 4 water at a price of 5 gives 20 chips.
                chipAmountSold = resourceAmountAdded * GameData.waterCost;
                // Removes the sold units from stock; the Add guard kept the count at or below the
                // stock, so this does not go below zero through the normal buttons.
                hideout.inventoryWater -= resourceAmountAdded;

                // The logged value is the sale total, the same chipAmountSold that is moved below.
                News.AddTransactions(1, chipAmountSold, GameText.water);
                break;
            #endregion

            #region 1 - MEAT
            case 1:

                // Each case computes the total the same way as GetChipAmount for that slot and
                // logs it under the resource's own name.
                chipAmountSold = resourceAmountAdded * GameData.meatCost;
                hideout.inventoryMeat -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.meat);
                break;
            #endregion

            #region 2 - BEER
            case 2:
                chipAmountSold = resourceAmountAdded * GameData.beerCost;
                hideout.inventoryBeer -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.beer);
                break;
            #endregion

            #region 3 - AMMO
            case 3:

                chipAmountSold = resourceAmountAdded * GameData.ammoCost;
                hideout.inventoryAmmo -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.ammo);
                break;
            #endregion

            #region 4 - CAMEL
            case 4:

                chipAmountSold = resourceAmountAdded * GameData.camelCost;
                hideout.inventoryCamels -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.camels);
                break;
            #endregion

            #region 5 - CATTLE
            case 5:

                chipAmountSold = resourceAmountAdded * GameData.cattleCost;
                hideout.inventoryCattle -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.cattle);
                break;
            #endregion

            #region 6 - COTTON
            case 6:

                chipAmountSold = resourceAmountAdded * GameData.cottonCost;
                hideout.inventoryCotton -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.cotton);
                break;
            #endregion

            #region 7 - WOOD
            case 7:

                chipAmountSold = resourceAmountAdded * GameData.woodCost;
                hideout.inventoryWood -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.wood);
                break;
            #endregion

            #region 8 - BARLEY
            case 8:

                chipAmountSold = resourceAmountAdded * GameData.barleyCost;
                hideout.inventoryBarley -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.barley);
                break;
            #endregion

            #region 9 - GARBAGE
            case 9:

                chipAmountSold = resourceAmountAdded * GameData.garbageCost;
                hideout.inventoryGarbage -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.garbage);
                break;
            #endregion

            #region 10 - SCRAP
            case 10:

                chipAmountSold = resourceAmountAdded * GameData.scrapCost;
                hideout.inventoryScrap -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.scrap);
                break;
            #endregion

            #region 11 - HIDE
            case 11:

                chipAmountSold = resourceAmountAdded * GameData.hideCost;
                hideout.inventoryHide -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.hide);
                break;
            #endregion

            #region 12 - SALTPETER
            case 12:

                chipAmountSold = resourceAmountAdded * GameData.saltpeterCost;
                hideout.inventorySaltpeter -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.saltpeter);
                break;
            #endregion

            #region 13 - PLASTIC
            case 13:

                chipAmountSold = resourceAmountAdded * GameData.plasticCost;
                hideout.inventoryPlastic -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.plastic);
                break;
            #endregion

            #region 14 - LEATHER
            case 14:

                chipAmountSold = resourceAmountAdded * GameData.leatherCost;
                hideout.inventoryLeather -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.leather);
                break;
            #endregion

            #region 15 - STEEL
            case 15:

                chipAmountSold = resourceAmountAdded * GameData.steelCost;
                hideout.inventorySteel -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.steel);
                break;
            #endregion

            #region 16 - CLOTH
            case 16:

                chipAmountSold = resourceAmountAdded * GameData.clothCost;
                hideout.inventoryCloth -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.cloth);
                break;
            #endregion

            #region 17 - RUBBER
            case 17:

                // Last slot, same three steps with the rubber price, stock field and name.
                chipAmountSold = resourceAmountAdded * GameData.rubberCost;
                hideout.inventoryRubber -= resourceAmountAdded;

                News.AddTransactions(1, chipAmountSold, GameText.rubber);
                break;
                #endregion
        }

        // The deduction uses the plain price times quantity, as logged above.
        Raiders.PlayerOperation.blackMarketChipsAvailable -= chipAmountSold;
        // A negative result becomes 0 and anything above 20000 becomes 20000; for example 30 chips
        // minus a 45-chip sale would be stored as 0.
        Raiders.PlayerOperation.blackMarketChipsAvailable = Mathf.Clamp(Raiders.PlayerOperation.blackMarketChipsAvailable, 0, 20000);
        // The same sale total is handed to the player operation's chip handling.
        Raiders.PlayerOperation.AdjustChips(chipAmountSold);
        // Running total of chips earned from all sales, single and sell-all alike.
        Raiders.PlayerOperation.goodsSold += chipAmountSold;

        // Clears the queued count so the redraw shows nothing queued; Open would also reset it.
        resourceAmountAdded = 0;

        // Triggered on every sale; the same identifier is used by SellAllResources.
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_1_31");

        // Refreshes the slot stock figures and resets the selection to slot 0, which also plays
        // the select sound.
        Open();
        // Repeats the sell-panel redraw with the counts already reset by Open.
        PopulateSellSection();
    }


    /// <summary>
    /// Sells the entire stock of the selected resource in one action. The first switch reads the
    /// stock count, the loop takes units one at a time while adding their price, and the chip, log
    /// and refresh steps after it mirror SellResources, with the log entry made under a single
    /// produce label.
    /// </summary>
    public void SellAllResources()
    {
        RaiderHideout hideout = Lists.PlayerBaseList[0];

        // Running total that the loop adds to and that is later taken from the trader.
        int chipAmountSold = 0;
        // Remaining units to sell, copied from the hideout; 0 for indexes without a case, which
        // skips the loop.
        int loopAmount = 0;

        switch (selectedResource)
        {
            #region 0 - WATER
            case 0:
                // Each case copies its own stock field; the hideout field itself is reduced unit
                // by unit in the loop below.
                loopAmount = hideout.inventoryWater;

                break;
            #endregion

            #region 1 - MEAT
            case 1:

                loopAmount = hideout.inventoryMeat;

                break;
            #endregion

            #region 2 - BEER
            case 2:
                loopAmount = hideout.inventoryBeer;

                break;
            #endregion

            #region 3 - AMMO
            case 3:

                loopAmount = hideout.inventoryAmmo;

                break;
            #endregion

            #region 4 - CAMEL
            case 4:

                loopAmount = hideout.inventoryCamels;

                break;
            #endregion

            #region 5 - CATTLE
            case 5:

                loopAmount = hideout.inventoryCattle;

                break;
            #endregion

            #region 6 - COTTON
            case 6:

                loopAmount = hideout.inventoryCotton;

                break;
            #endregion

            #region 7 - WOOD
            case 7:

                loopAmount = hideout.inventoryWood;

                break;
            #endregion

            #region 8 - BARLEY
            case 8:

                loopAmount = hideout.inventoryBarley;

                break;
            #endregion

            #region 9 - GARBAGE
            case 9:

                loopAmount = hideout.inventoryGarbage;

                break;
            #endregion

            #region 10 - SCRAP
            case 10:

                loopAmount = hideout.inventoryScrap;

                break;
            #endregion

            #region 11 - HIDE
            case 11:

                loopAmount = hideout.inventoryHide;

                break;
            #endregion

            #region 12 - SALTPETER
            case 12:

                loopAmount = hideout.inventorySaltpeter;

                break;
            #endregion

            #region 13 - PLASTIC
            case 13:

                loopAmount = hideout.inventoryPlastic;

                break;
            #endregion

            #region 14 - LEATHER
            case 14:

                loopAmount = hideout.inventoryLeather;

                break;
            #endregion

            #region 15 - STEEL
            case 15:

                loopAmount = hideout.inventorySteel;

                break;
            #endregion

            #region 16 - CLOTH
            case 16:

                loopAmount = hideout.inventoryCloth;

                break;
            #endregion

            #region 17 - RUBBER
            case 17:

                loopAmount = hideout.inventoryRubber;

                break;
                #endregion
        }

        // The loop sells one unit per pass and checks the chip total only before each pass. The
        // sell-all button is offered only when the trader can pay for the whole stock
        // (CheckTraderEnoughChipsSellAll), so the whole stock is sold and the total never passes
        // the trader's remaining chips.
        while (chipAmountSold < Raiders.PlayerOperation.blackMarketChipsAvailable && loopAmount > 0)
        {
            // Same slot numbering as the first switch, so each pass reduces the stock field that
            // loopAmount was copied from.
            switch (selectedResource)
            {
                #region 0 - WATER
                case 0:
                    // Adds one unit's price and removes one unit from stock. Example: 4 water at 5
                    // chips against 20 trader chips passes with totals 0, 5, 10 and 15, ending at
                    // 20 with the stock at 0.
                    chipAmountSold += GameData.waterCost;
                    hideout.inventoryWater -= 1;

                    break;
                #endregion

                #region 1 - MEAT
                case 1:

                    chipAmountSold += GameData.meatCost;
                    hideout.inventoryMeat -= 1;

                    break;
                #endregion

                #region 2 - BEER
                case 2:
                    chipAmountSold += GameData.beerCost;
                    hideout.inventoryBeer -= 1;

                    break;
                #endregion

                #region 3 - AMMO
                case 3:

                    chipAmountSold += GameData.ammoCost;
                    hideout.inventoryAmmo -= 1;

                    break;
                #endregion

                #region 4 - CAMEL
                case 4:

                    chipAmountSold += GameData.camelCost;
                    hideout.inventoryCamels -= 1;

                    break;
                #endregion

                #region 5 - CATTLE
                case 5:

                    chipAmountSold += GameData.cattleCost;
                    hideout.inventoryCattle -= 1;

                    break;
                #endregion

                #region 6 - COTTON
                case 6:

                    chipAmountSold += GameData.cottonCost;
                    hideout.inventoryCotton -= 1;

                    break;
                #endregion

                #region 7 - WOOD
                case 7:

                    chipAmountSold += GameData.woodCost;
                    hideout.inventoryWood -= 1;

                    break;
                #endregion

                #region 8 - BARLEY
                case 8:

                    chipAmountSold += GameData.barleyCost;
                    hideout.inventoryBarley -= 1;

                    break;
                #endregion

                #region 9 - GARBAGE
                case 9:

                    chipAmountSold += GameData.garbageCost;
                    hideout.inventoryGarbage -= 1;

                    break;
                #endregion

                #region 10 - SCRAP
                case 10:

                    chipAmountSold += GameData.scrapCost;
                    hideout.inventoryScrap -= 1;

                    break;
                #endregion

                #region 11 - HIDE
                case 11:

                    chipAmountSold += GameData.hideCost;
                    hideout.inventoryHide -= 1;

                    break;
                #endregion

                #region 12 - SALTPETER
                case 12:

                    chipAmountSold += GameData.saltpeterCost;
                    hideout.inventorySaltpeter -= 1;

                    break;
                #endregion

                #region 13 - PLASTIC
                case 13:

                    chipAmountSold += GameData.plasticCost;
                    hideout.inventoryPlastic -= 1;

                    break;
                #endregion

                #region 14 - LEATHER
                case 14:

                    chipAmountSold += GameData.leatherCost;
                    hideout.inventoryLeather -= 1;

                    break;
                #endregion

                #region 15 - STEEL
                case 15:

                    chipAmountSold += GameData.steelCost;
                    hideout.inventorySteel -= 1;

                    break;
                #endregion

                #region 16 - CLOTH
                case 16:

                    chipAmountSold += GameData.clothCost;
                    hideout.inventoryCloth -= 1;

                    break;
                #endregion

                #region 17 - RUBBER
                case 17:

                    // Last slot; for indexes without a case a pass changes nothing but still
                    // counts down loopAmount.
                    chipAmountSold += GameData.rubberCost;
                    hideout.inventoryRubber -= 1;

                    break;
                    #endregion

            }

            // Counts down the copy, so the loop ends when the stock captured before the loop is
            // used up.
            loopAmount--;
        }

        // Takes the batch total from the trader's pool in a single deduction after the loop.
        Raiders.PlayerOperation.blackMarketChipsAvailable -= chipAmountSold;
        // The pool is held between 0 and 20000 after the deduction.
        Raiders.PlayerOperation.blackMarketChipsAvailable = Mathf.Clamp(Raiders.PlayerOperation.blackMarketChipsAvailable, 0, 20000);
        // The whole batch total goes to the player operation in one call, as in a single sale.
        Raiders.PlayerOperation.AdjustChips(chipAmountSold);
        // Sell-all totals add to the same running figure as single sales.
        Raiders.PlayerOperation.goodsSold += chipAmountSold;

        // Nothing stays queued after a sell-all either.
        resourceAmountAdded = 0;

        // Sell-all logs a single entry under the produce label for the whole batch. Single sales
        // log under the resource's own name instead.
        News.AddTransactions(1, chipAmountSold, GameText.produce);

        // Same achievement identifier as the single-sale path.
        SteamAchievements.instance.ActivateAchievement("NEW_ACHIEVEMENT_1_31");

        // As in SellResources, this resets the selection to slot 0 and rebuilds the slot texts
        // with the reduced stock.
        Open();
        PopulateSellSection();
    }


    /// <summary>
    /// Returns whether the trader can pay for one unit more than is currently queued; it is the
    /// test that guards single Add clicks and every pass of AddMultiple. It only reads state, and
    /// indexes without a case give a cost of 0 and therefore true.
    /// </summary>
    private bool CheckTraderEnoughChips()
    {
        RaiderHideout hideout = Lists.PlayerBaseList[0];

        int cost = 0;
        // Prices the next unit together with what is already queued. Example: price 5, 3 queued
        // and 20 chips gives 4 × 5 = 20, which is allowed; with 4 queued, 5 × 5 = 25 is refused.
        int sellAmount = resourceAmountAdded + 1;

        switch (selectedResource)
        {
            #region 0 - WATER
            case 0:
                // Each case uses that slot's GameData price, matching the price used when the sale
                // happens.
                cost = sellAmount * GameData.waterCost;

                break;
            #endregion

            #region 1 - MEAT
            case 1:

                cost = sellAmount * GameData.meatCost;

                break;
            #endregion

            #region 2 - BEER
            case 2:
                cost = sellAmount * GameData.beerCost;

                break;
            #endregion

            #region 3 - AMMO
            case 3:

                cost = sellAmount * GameData.ammoCost;

                break;
            #endregion

            #region 4 - CAMEL
            case 4:

                cost = sellAmount * GameData.camelCost;

                break;
            #endregion

            #region 5 - CATTLE
            case 5:

                cost = sellAmount * GameData.cattleCost;

                break;
            #endregion

            #region 6 - COTTON
            case 6:

                cost = sellAmount * GameData.cottonCost;

                break;
            #endregion

            #region 7 - WOOD
            case 7:

                cost = sellAmount * GameData.woodCost;

                break;
            #endregion

            #region 8 - BARLEY
            case 8:

                cost = sellAmount * GameData.barleyCost;

                break;
            #endregion

            #region 9 - GARBAGE
            case 9:

                cost = sellAmount * GameData.garbageCost;

                break;
            #endregion

            #region 10 - SCRAP
            case 10:

                cost = sellAmount * GameData.scrapCost;

                break;
            #endregion

            #region 11 - HIDE
            case 11:

                cost = sellAmount * GameData.hideCost;

                break;
            #endregion

            #region 12 - SALTPETER
            case 12:

                cost = sellAmount * GameData.saltpeterCost;

                break;
            #endregion

            #region 13 - PLASTIC
            case 13:

                cost = sellAmount * GameData.plasticCost;

                break;
            #endregion

            #region 14 - LEATHER
            case 14:

                cost = sellAmount * GameData.leatherCost;

                break;
            #endregion

            #region 15 - STEEL
            case 15:

                cost = sellAmount * GameData.steelCost;

                break;
            #endregion

            #region 16 - CLOTH
            case 16:

                cost = sellAmount * GameData.clothCost;

                break;
            #endregion

            #region 17 - RUBBER
            case 17:

                cost = sellAmount * GameData.rubberCost;

                break;
                #endregion
        }

        // A cost equal to the trader's chips is still accepted, so the trader can be emptied to
        // exactly zero.
        if (cost > Raiders.PlayerOperation.blackMarketChipsAvailable)
        {
            return false;
        }
        else
        {
            return true;
        }

    }

    /// <summary>
    /// Returns whether the trader can pay for the selected slot's entire stock at once;
    /// PopulateSellSection offers Sell-all only when this holds.
    /// </summary>
    private bool CheckTraderEnoughChipsSellAll()
    {
        // Reads current stock, so the answer changes after every sale.
        RaiderHideout hideout = Lists.PlayerBaseList[0];

        int cost = 0;

        switch (selectedResource)
        {
            #region 0 - WATER
            case 0:
                // Example: 40 water at a price of 5 needs 200 chips; with 150 available the method
                // returns false and Sell-all is hidden.
                cost = hideout.inventoryWater * GameData.waterCost;

                break;
            #endregion

            #region 1 - MEAT
            case 1:

                cost = hideout.inventoryMeat * GameData.meatCost;

                break;
            #endregion

            #region 2 - BEER
            case 2:
                cost = hideout.inventoryBeer * GameData.beerCost;

                break;
            #endregion

            #region 3 - AMMO
            case 3:

                cost = hideout.inventoryAmmo * GameData.ammoCost;

                break;
            #endregion

            #region 4 - CAMEL
            case 4:

                cost = hideout.inventoryCamels * GameData.camelCost;

                break;
            #endregion

            #region 5 - CATTLE
            case 5:

                cost = hideout.inventoryCattle * GameData.cattleCost;

                break;
            #endregion

            #region 6 - COTTON
            case 6:

                cost = hideout.inventoryCotton * GameData.cottonCost;

                break;
            #endregion

            #region 7 - WOOD
            case 7:

                cost = hideout.inventoryWood * GameData.woodCost;

                break;
            #endregion

            #region 8 - BARLEY
            case 8:

                cost = hideout.inventoryBarley * GameData.barleyCost;

                break;
            #endregion

            #region 9 - GARBAGE
            case 9:

                cost = hideout.inventoryGarbage * GameData.garbageCost;

                break;
            #endregion

            #region 10 - SCRAP
            case 10:

                cost = hideout.inventoryScrap * GameData.scrapCost;

                break;
            #endregion

            #region 11 - HIDE
            case 11:

                cost = hideout.inventoryHide * GameData.hideCost;

                break;
            #endregion

            #region 12 - SALTPETER
            case 12:

                cost = hideout.inventorySaltpeter * GameData.saltpeterCost;

                break;
            #endregion

            #region 13 - PLASTIC
            case 13:

                cost = hideout.inventoryPlastic * GameData.plasticCost;

                break;
            #endregion

            #region 14 - LEATHER
            case 14:

                cost = hideout.inventoryLeather * GameData.leatherCost;

                break;
            #endregion

            #region 15 - STEEL
            case 15:

                cost = hideout.inventorySteel * GameData.steelCost;

                break;
            #endregion

            #region 16 - CLOTH
            case 16:

                cost = hideout.inventoryCloth * GameData.clothCost;

                break;
            #endregion

            #region 17 - RUBBER
            case 17:

                // Last slot; indexes without a case leave the cost at 0.
                cost = hideout.inventoryRubber * GameData.rubberCost;

                break;
                #endregion
        }

        // Zero stock gives a cost of 0 and a true result, which is why PopulateSellSection also
        // requires non-zero stock before showing Sell-all.
        if (cost > Raiders.PlayerOperation.blackMarketChipsAvailable)
        {
            return false;
        }
        else
        {
            return true;
        }

    }


    /// <summary>
    /// Button handler that switches to the ledger screen; this screen's own state is left as it is.
    /// </summary>
    public void OpenLedgerScreen()
    {
        // Activated before its Open runs, so the ledger is refreshing an object that is already
        // active.
        this.LedgerScreen.gameObject.SetActive(true);
        this.LedgerScreen.Open();
    }
}
