/// <summary>
/// Sorting orders for pages shown above the battle field (ShowPageWithDeepth takes an int).
/// </summary>
public static class EUIDeepth
{
    public const int D2 = 2;
}
