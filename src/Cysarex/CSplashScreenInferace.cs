namespace Cysarex
{
    /// <summary>
    /// The splash screen that the security library shows while it starts. The native side keeps
    /// the instance in a GCHandle (Module1.SetSplashScreen).
    /// </summary>
    public abstract class CSplashScreenInferace
    {
    }
}
