namespace AtRevitCommands
{
    /// <summary>
    /// The add-in's splash screen for the security library (see Authorization.InitializeSecurity).
    /// </summary>
    public class SplashScreenFactory : Cysarex.CSplashScreenInferace
    {
    }
}
