/// <summary>
/// Entry point that runs _SmallBasicProgram._Main on the single-threaded apartment thread that
/// Windows Forms needs.
/// </summary>
internal static class Start
{
    [System.STAThread]
    private static void Main()
    {
        _SmallBasicProgram._Main();
    }
}
