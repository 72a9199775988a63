/// <summary>
/// Which modal windows are open. The map sidebar stops refreshing and its view buttons stay
/// disabled while any of these is set; each window sets its flag on opening and clears it on
/// closing.
/// </summary>
public static class UIStatus
{
    public static bool mapWindowOpen = false;
    public static bool operationWindowOpen = false;
    public static bool utilityWindowOpen = false;
    public static bool proceedBoxOpen = false;
}
