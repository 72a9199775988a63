/*
 * Fills a two-tab finance screen from the static figures on PlayerOperation and the messages in
 * Lists.Transactions. ToggleLedger and ToggleTransactions switch which section is active. Each
 * hides the button for the tab now showing and redraws that tab's contents on every switch. The
 * profit-share buttons change the percentage through PlayerOperation and then redraw the
 * profit-share block and the ledger. The screen keeps no figures of its own, only its scene
 * references.
 */
using static Raiders;
using UnityEngine;
using UnityEngine.UI;

public class LedgerScreen : MonoBehaviour
{
    [Header("Screens")]
    public GameObject LedgerSection;
    public GameObject TransactionsSection;

    [Header("Buttons")]
    public Button LedgerButton;
    public Button TransactionsButton;

    [Header("Labels")]
    public Text ScreenLabel;
    public Text DailyLabel;
    public Text EarningsLabel;
    public Text ExpensesLabel;
    public Text ProfitShareLabel;
    public Text PercentageLabel;
    public Text NoneLabel;

    [Header("Columns")]
    public LedgerRow[] DailyRow;
    public LedgerRow[] EarningsRow;
    public LedgerRow[] ExpensesRow;

    [Header("Buttons")]
    public Button AddButton;
    public Button ReduceButton;

    [Header("Grid")]
    public GridLayoutGroup TransactionsGrid;
    
    /// <summary>
    /// Opening always lands on the ledger tab, whichever tab was showing when the screen was last
    /// closed.
    /// </summary>
    public void Open()
    {
        ScreenLabel.text = GameText.ledger;
        ToggleLedger();
    }

    /// <summary>
    /// Profit share is filled before the ledger amounts, and both are read fresh from
    /// PlayerOperation, so the figures are current when the tab is chosen.
    /// </summary>
    public void ToggleLedger()
    {
        ToggleButtons.HideButton(LedgerButton);
        ToggleButtons.ShowButton(TransactionsButton);
        PopulateProfitShare();
        PopulateLedger();
        LedgerSection.gameObject.SetActive(true);
        TransactionsSection.gameObject.SetActive(false);
    }

    public void ToggleTransactions()
    {
        ToggleButtons.ShowButton(LedgerButton);
        ToggleButtons.HideButton(TransactionsButton);
        PopulateTransactions();
        LedgerSection.gameObject.SetActive(false);
        TransactionsSection.gameObject.SetActive(true);
    }

    /// <summary>
    /// Row indexes are fixed, so the inspector arrays need at least 2 daily, 12 earnings and 5
    /// expenses rows, or an IndexOutOfRangeException stops filling partway through.
    /// </summary>
    public void PopulateLedger()
    {
        DailyLabel.text = GameText.daily;
        EarningsLabel.text = GameText.earnings;
        ExpensesLabel.text = GameText.expenses;

        DailyRow[0].TextLabel.text = GameText.ledgerDaily2;
        // The "n0" format adds group separators and drops decimals, so 12345 shows as "12,345"
        // under an English culture.
        DailyRow[0].AmountLabel.text = PlayerOperation.CalculateDailyTaxes().ToString("n0");
        DailyRow[1].TextLabel.text = GameText.ledgerDaily3;
        // The second daily row shows a single combined figure: counterfeiting plus the
        // gambling-den deduction, so 300 and 200 display as "500".
        DailyRow[1].AmountLabel.text = (PlayerOperation.CalculateDailyCounterfieting() + PlayerOperation.CalculateDailyGamblingDenDeduction()).ToString("n0");

        EarningsRow[0].TextLabel.text = GameText.ledgerEarn1;
        EarningsRow[0].AmountLabel.text = PlayerOperation.taxesCollected.ToString("n0");
        EarningsRow[1].TextLabel.text = GameText.ledgerEarn2;
        EarningsRow[1].AmountLabel.text = PlayerOperation.goodsSold.ToString("n0");
        EarningsRow[2].TextLabel.text = GameText.ledgerEarn3;
        EarningsRow[2].AmountLabel.text = PlayerOperation.ransomPayments.ToString("n0");
        EarningsRow[3].TextLabel.text = GameText.ledgerEarn10;
        EarningsRow[3].AmountLabel.text = PlayerOperation.counterfeitEarnings.ToString("n0");
        EarningsRow[4].TextLabel.text = GameText.ledgerEarn11;
        EarningsRow[4].AmountLabel.text = PlayerOperation.gamblingEarnings.ToString("n0");

        EarningsRow[7].TextLabel.text = GameText.ledgerEarn4;
        EarningsRow[7].AmountLabel.text = PlayerOperation.lootedCaravans.ToString("n0");
        EarningsRow[8].TextLabel.text = GameText.ledgerEarn5;
        EarningsRow[8].AmountLabel.text = PlayerOperation.lootedVillages.ToString("n0");
        EarningsRow[9].TextLabel.text = GameText.ledgerEarn6;
        EarningsRow[9].AmountLabel.text = PlayerOperation.eventsEarnings.ToString("n0");
        EarningsRow[10].TextLabel.text = GameText.ledgerEarn7;
        EarningsRow[10].AmountLabel.text = PlayerOperation.demandsCaravans.ToString("n0");
        EarningsRow[11].TextLabel.text = GameText.ledgerEarn8;
        EarningsRow[11].AmountLabel.text = PlayerOperation.demandsVillages.ToString("n0");

        ExpensesRow[0].TextLabel.text = GameText.ledgerExpense1;
        ExpensesRow[0].AmountLabel.text = PlayerOperation.raiderCosts.ToString("n0");
        ExpensesRow[1].TextLabel.text = GameText.ledgerExpense2;
        ExpensesRow[1].AmountLabel.text = PlayerOperation.goodsPurchased.ToString("n0");
        ExpensesRow[2].TextLabel.text = GameText.ledgerExpense3;
        ExpensesRow[2].AmountLabel.text = PlayerOperation.structuresBuilt.ToString("n0");
        ExpensesRow[3].TextLabel.text = GameText.ledgerExpense4;
        ExpensesRow[3].AmountLabel.text = PlayerOperation.graftLosses.ToString("n0");
        ExpensesRow[4].TextLabel.text = GameText.ledgerExpense5;
        ExpensesRow[4].AmountLabel.text = PlayerOperation.gamblingLosses.ToString("n0");
    }

    /// <summary>
    /// The add button is hidden at 50 or more and the reduce button at 0 or less. At 50 only reduce
    /// shows, at 0 only add shows, and at 25 both show.
    /// </summary>
    public void PopulateProfitShare()
    {
        ProfitShareLabel.text = GameText.profitShare;
        PercentageLabel.text = PlayerOperation.profitSharePercentage + "%";

        if (PlayerOperation.profitSharePercentage >= 50)
        {
            ToggleButtons.HideButton(AddButton);
        }
        else
        {
            ToggleButtons.ShowButton(AddButton);
        }

        if (PlayerOperation.profitSharePercentage <= 0)
        {
            ToggleButtons.HideButton(ReduceButton);
        }
        else
        {
            ToggleButtons.ShowButton(ReduceButton);
        }

        // This check runs after the range checks, so when law 26 is adopted it overrides them and
        // hides both buttons whatever the percentage.
        if (PlayerOperation.CheckLawAdopted(26))
        {
            ToggleButtons.HideButton(AddButton);
            ToggleButtons.HideButton(ReduceButton);
        }
    }

    public void PopulateTransactions()
    {
        // Unity's Destroy takes effect at the end of the frame, so the children keep their indexes
        // during this loop and indexing by i reaches every one.
        for (int i = 0; i < TransactionsGrid.transform.childCount; i++) //Wipes all listed items in Transactions grid
        {
            Destroy(TransactionsGrid.transform.GetChild(i).gameObject);
        }

        foreach (string Message in Lists.Transactions)
        {
            // Each message gets its own copy of the UI-NewsItem prefab from a Resources folder.
            // The prefab must carry a NewsItem component, or GetComponent returns null and the
            // next line throws.
            GameObject Line = Instantiate(Resources.Load("UI-NewsItem")) as GameObject;
            Line.transform.SetParent(TransactionsGrid.transform, false);
            Line.transform.localPosition = Vector3.zero;

            NewsItem Detail = Line.GetComponent<NewsItem>();
            Detail.newsText.text = Message;
        }

        NoneLabel.text = GameText.none;

        // The none label is visible only when there are no transaction messages; with one or more
        // it is hidden.
        if (Lists.Transactions.Count == 0)
        {
            NoneLabel.gameObject.SetActive(true);
        }
        else
        {
            NoneLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Both blocks are redrawn after the change, so the percentage text, the add and reduce
    /// visibility and the ledger amounts match the new value.
    /// </summary>
    public void IncreaseProfitShare()
    {
        PlayerOperation.AdjustProfitSharePercentage(5);
        PopulateProfitShare();
        PopulateLedger();
    }

    /// <summary>
    /// Requests a step of 5 downward. PopulateProfitShare then hides the reduce button once the
    /// percentage reaches 0.
    /// </summary>
    public void DecreaseProfitShare()
    {
        PlayerOperation.AdjustProfitSharePercentage(-5);
        PopulateProfitShare();
        PopulateLedger();
    }
}
