/*
 * Drives the black market sale screen and the ledger through the text host, starting each test
 * from a new game with known plastic and steel in the hideout. Tests pick a resource by index,
 * step the amount to sell with add and subtract (ten at a time with left shift held), then sell
 * and check hideout stock, the organization's chips, the trader's chip pool, the goods-sold total
 * and the transaction log. PassDayAfter advances the game clock to test the days the caravans
 * trade and the monthly refill of the trader's chips. Greyed reads a button's state by clicking
 * it, so a live button also performs its action.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The black market (ResourcesScreen) and the ledger (LedgerScreen), through the host.
/// </summary>
public class MarketTests
{
    static PlayerOrganization Organization => Raiders.PlayerOperation;
    static RaiderHideout Hideout => Lists.PlayerBaseList[0];
    /// <summary>
    /// Gives direct access to the screen's fields, such as resourceAmountAdded, for the stepping
    /// checks.
    /// </summary>
    static ResourcesScreen Market => OperationWindow.instance.ResourcesScreen;

    /// <summary>A new game with 10 plastic (price 8) and 11 steel (price 12) in the hideout, and the
    /// black market's screen open.</summary>
    static void StartWithGoods()
    {
        NewGame.Start();
        Hideout.inventoryPlastic = 10;
        Hideout.inventorySteel = 11;
        Program.Run("call OperationWindow.Open");
        Program.Run("call OperationWindow.ShowResources");
    }

    static bool Greyed(string field)
    {
        // A greyed button answers the click with the refusal text; a live one takes the click as a
        // real one.
        return Program.Run("click " + field).Contains("cannot be clicked now");
    }

    /// <summary>The clock runs from the last hour of that day into the next.</summary>
    static void PassDayAfter(int day)
    {
        // Starting at hour 23 of the given day, a tick of 20 is enough to cross midnight, so the
        // checks see the day after.
        Raiders.MiscGameData.day = day;
        Raiders.MiscGameData.hour = 23;
        Program.Run("tick 20");
    }

    [Fact]
    public void SellsThePickedAmountForWhatItIsWorth()
    {
        StartWithGoods();
        // Shrewdness is artillery and trap damage: it must not show in the sale's log line.
        Organization.OrganizationPlayerCharacter.shrewdnessLevel = 3;
        int chips = Organization.chips;
        int pool = Organization.blackMarketChipsAvailable;

        // Index 13 selects plastic, as the resource label confirms.
        Program.Run("call ResourcesScreen.SelectResource 13");
        Program.Run("call ResourcesScreen.AddResource");
        Program.Run("call ResourcesScreen.AddResource");
        string screen = Program.Run("show ResourcesScreen");
        Assert.Contains("ResourceLabel: Plastic", screen);
        Assert.Contains("AvailableAmountLabel: 10/300", screen);
        Assert.Contains("AmountToSellLabel: 2", screen);
        // Two plastic at 8 each makes 16 chips.
        Assert.Contains("ChipAmountSoldLabel: 16", screen);

        Program.Run("call ResourcesScreen.SellResources");

        Assert.Equal(8, Hideout.inventoryPlastic);
        Assert.Equal(chips + 16, Organization.chips);
        // The chips paid come out of the trader's pool, so the pool shrinks by exactly what the
        // organization gains.
        Assert.Equal(pool - 16, Organization.blackMarketChipsAvailable);
        Assert.Equal(16, Organization.goodsSold);
        Assert.Equal(new[] { "Goods Sold: Plastic (+16)" }, Lists.Transactions);
        screen = Program.Run("show ResourcesScreen");
        // 10 - 2 = 8 left of the 300 capacity, and the picked amount returns to zero after the
        // sale.
        Assert.Contains("ResourceItems13/Amount/LabelTwo: 8/300", screen);
        Assert.Contains("TraderChipsLabel: Chips Available: " + (pool - 16), screen);
        Assert.Contains("AmountToSellLabel: 0", screen);
    }

    [Fact]
    public void ShiftStepsTenAtATimeWithinTheStockAndTheTradersChips()
    {
        StartWithGoods();
        Hideout.inventoryPlastic = 15;
        Program.Run("call ResourcesScreen.SelectResource 13");
        try
        {
            // Holding left shift makes each add or subtract step by ten.
            Input.SetKey(KeyCode.LeftShift, true);
            Program.Run("call ResourcesScreen.AddResource");
            Assert.Equal(10, Market.resourceAmountAdded);
            Program.Run("call ResourcesScreen.AddResource");
            // From 10 a further step of ten stops at the 15 in stock; subtracting then gives 15 -
            // 10 = 5 and 5 - 10 floors at 0.
            Assert.Equal(15, Market.resourceAmountAdded);
            Program.Run("call ResourcesScreen.SubtractResource");
            Assert.Equal(5, Market.resourceAmountAdded);
            Program.Run("call ResourcesScreen.SubtractResource");
            Assert.Equal(0, Market.resourceAmountAdded);

            // 20 chips pay for two plastic (16), not three (24).
            Organization.blackMarketChipsAvailable = 20;
            Program.Run("call ResourcesScreen.AddResource");
            // The shift step is capped by the trader's chips: three plastic would cost 24, more
            // than 20.
            Assert.Equal(2, Market.resourceAmountAdded);
        }
        finally
        {
            // Released in finally so an assertion failure cannot leave shift held for later tests.
            Input.SetKey(KeyCode.LeftShift, false);
        }
        Program.Run("call ResourcesScreen.SubtractResource");
        // Without shift a step is one: 2 - 1 = 1.
        Assert.Equal(1, Market.resourceAmountAdded);
    }

    [Fact]
    public void SellsAllOfAGood()
    {
        StartWithGoods();
        int chips = Organization.chips;
        int pool = Organization.blackMarketChipsAvailable;

        // Index 15 draws on the hideout's steel, as the stock checks below show, and leaves
        // plastic untouched.
        Program.Run("call ResourcesScreen.SelectResource 15");
        Assert.False(Greyed("ResourcesScreen.SellAllButton"));
        Program.Run("call ResourcesScreen.SellAllResources");

        Assert.Equal(0, Hideout.inventorySteel);
        Assert.Equal(10, Hideout.inventoryPlastic);
        // All 11 steel at 12 each: 132 chips.
        Assert.Equal(chips + 132, Organization.chips);
        Assert.Equal(pool - 132, Organization.blackMarketChipsAvailable);
        Assert.Equal(132, Organization.goodsSold);
        Assert.Equal(new[] { "Goods Sold: Produce (+132)" }, Lists.Transactions);
        Assert.Contains("ResourceItems15/Amount/LabelTwo: 0/300", Program.Run("show ResourcesScreen"));
    }

    [Fact]
    public void RefusesASaleOfNothingOrOneTheTraderCannotPay()
    {
        StartWithGoods();
        Program.Run("call ResourcesScreen.SelectResource 15");
        TooltipTrigger sellTip = Market.SellButton.GetComponent<TooltipTrigger>();
        TooltipTrigger sellAllTip = Market.SellAllButton.GetComponent<TooltipTrigger>();

        // Nothing picked: no sale, nothing to take back, and the greyed button says why.
        Assert.True(Greyed("ResourcesScreen.SellButton"));
        Assert.True(Greyed("ResourcesScreen.SubtractButton"));
        // A greyed sell button carries tooltip tt122 explaining why; once a unit is picked the
        // tooltip is empty.
        Assert.Equal(GameText.tt122, sellTip.GetTooltipText());
        Program.Run("call ResourcesScreen.AddResource");
        Assert.False(Greyed("ResourcesScreen.SellButton"));
        Assert.Equal("", sellTip.GetTooltipText());

        // 100 chips pay for 8 steel (96) but not for all 11 (132): no sell-all, and no ninth unit.
        Organization.blackMarketChipsAvailable = 100;
        // Re-selecting the resource makes the screen read the lowered pool.
        Program.Run("call ResourcesScreen.SelectResource 15");
        Assert.True(Greyed("ResourcesScreen.SellAllButton"));
        Assert.Equal(GameText.tt122, sellAllTip.GetTooltipText());
        for (int i = 0; i < 8; i++)
            Program.Run("call ResourcesScreen.AddResource");
        // A ninth steel would cost 108, above the 100 available, so adding is greyed after eight.
        Assert.True(Greyed("ResourcesScreen.AddButton"));
        Program.Run("call ResourcesScreen.SellResources");
        // 100 - 96 = 4 chips left in the pool and 11 - 8 = 3 steel left in the hideout.
        Assert.Equal(4, Organization.blackMarketChipsAvailable);
        Assert.Equal(3, Hideout.inventorySteel);

        // The caravans gone: nothing can be picked or sold.
        Organization.blackMarketAvailable = false;
        Program.Run("call ResourcesScreen.SelectResource 13");
        // With the market closed even adding and selling all are greyed.
        Assert.True(Greyed("ResourcesScreen.AddButton"));
        Assert.True(Greyed("ResourcesScreen.SellAllButton"));
    }

    [Fact]
    public void CaravansTradeFromTheFirstToTheFifthDayAndBringNewChipsEachMonth()
    {
        StartWithGoods();
        // A small pool makes the monthly refill visible below.
        Organization.blackMarketChipsAvailable = 100;

        // Moving into day 5 keeps the caravans trading.
        PassDayAfter(4);
        Assert.True(Organization.blackMarketAvailable);
        // A sale picked on the last day is refused once the next begins on the open screen.
        Program.Run("call ResourcesScreen.SelectResource 13");
        Program.Run("call ResourcesScreen.AddResource");
        // Moving into day 6 closes the market while the screen is open, and the amount picked
        // earlier can no longer be sold.
        PassDayAfter(5);
        Assert.False(Organization.blackMarketAvailable);
        Assert.True(Greyed("ResourcesScreen.SellButton"));
        // The closed day leaves the pool unchanged at 100.
        Assert.Equal(100, Organization.blackMarketChipsAvailable);

        // Day 30 rolls over to the first day of month 2, and the new visit resets the pool to
        // blackMarketChipsPerVisit.
        PassDayAfter(30);
        Assert.Equal((2, 1), (Raiders.MiscGameData.month, Raiders.MiscGameData.day));
        Assert.True(Organization.blackMarketAvailable);
        Assert.Equal(PlayerOrganization.blackMarketChipsPerVisit, Organization.blackMarketChipsAvailable);
    }

    [Fact]
    public void LedgerListsTheSales()
    {
        StartWithGoods();
        Program.Run("call ResourcesScreen.OpenLedgerScreen");
        Program.Run("call LedgerScreen.ToggleTransactions");
        // With no transactions yet the transactions view shows the None label.
        Assert.Contains("NoneLabel: None", Program.Run("show LedgerScreen"));

        Program.Run("call ResourcesScreen.SelectResource 13");
        Program.Run("call ResourcesScreen.AddResource");
        Program.Run("call ResourcesScreen.SellResources");
        Program.Run("call ResourcesScreen.SelectResource 15");
        Program.Run("call ResourcesScreen.SellAllResources");
        // Reopening the ledger makes it read the sales made since it was last shown.
        Program.Run("call ResourcesScreen.OpenLedgerScreen");

        string ledger = Program.Run("show LedgerScreen");
        Assert.Contains("ScreenLabel: Ledger", ledger);
        Assert.Contains("EarningsRow1/TextLabel: Goods Sold", ledger);
        // One plastic for 8 plus all steel for 132 totals 140 goods sold.
        Assert.Contains("EarningsRow1/AmountLabel: 140", ledger);
        Assert.True(Greyed("LedgerScreen.LedgerButton"));

        Program.Run("call LedgerScreen.ToggleTransactions");
        string transactions = Program.Run("show LedgerScreen");
        // Each sale appears as its own news line.
        Assert.Contains("UI-NewsItem(Clone)/newsText: Goods Sold: Plastic (+8)", transactions);
        Assert.Contains("UI-NewsItem(Clone)/newsText: Goods Sold: Produce (+132)", transactions);
        Assert.DoesNotContain("NoneLabel", transactions);
    }

    [Fact]
    public void ProfitShareMovesInFivesWithinItsBoundsUnlessLocked()
    {
        StartWithGoods();
        Program.Run("call ResourcesScreen.OpenLedgerScreen");
        // The profit share starts at 10%.
        Assert.Contains("PercentageLabel: 10%", Program.Run("show LedgerScreen"));

        Program.Run("call LedgerScreen.IncreaseProfitShare");
        Assert.Contains("PercentageLabel: 15%", Program.Run("show LedgerScreen"));
        // Seven more steps of five from 15 reach 50, the upper bound, where add greys.
        for (int i = 0; i < 7; i++)
            Program.Run("call LedgerScreen.IncreaseProfitShare");
        Assert.Equal(50, Organization.profitSharePercentage);
        Assert.True(Greyed("LedgerScreen.AddButton"));
        Assert.False(Greyed("LedgerScreen.ReduceButton"));

        // Ten steps of five bring 50 down to 0, the lower bound, where reduce greys and add comes
        // back.
        for (int i = 0; i < 10; i++)
            Program.Run("call LedgerScreen.DecreaseProfitShare");
        Assert.Contains("PercentageLabel: 0%", Program.Run("show LedgerScreen"));
        Assert.True(Greyed("LedgerScreen.ReduceButton"));
        Assert.False(Greyed("LedgerScreen.AddButton"));

        // Law 26 locks the share.
        Organization.LawsAdopted.Add(26);
        // Reopening the ledger applies the newly adopted law to the buttons.
        Program.Run("call ResourcesScreen.OpenLedgerScreen");
        Assert.True(Greyed("LedgerScreen.AddButton"));
        Assert.True(Greyed("LedgerScreen.ReduceButton"));
    }
}
