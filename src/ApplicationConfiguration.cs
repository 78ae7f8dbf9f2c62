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
#if NETCOREAPP
        // SystemAware scales by the primary display's DPI at startup.
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
    }
}
