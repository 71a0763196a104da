public static class ScannerProgress
{
    // Current progress value
    public static volatile int Current;

    /// <summary>
    /// Expected total for Current to count towards; starts at zero.
    /// </summary>
    public static int Total = 0;
}
