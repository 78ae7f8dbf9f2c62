namespace Fishoku;

static class ApplicationConfiguration
{
    /// <summary>
    ///  Initialize application configuration.
    /// </summary>
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // SystemAware scales by the primary display's DPI at startup.
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
    }
}
