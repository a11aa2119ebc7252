namespace Cysarex.Security
{
    /// <summary>
    /// Hands the splash screen to the security library: the instance is kept in a native splash
    /// screen holder that the security presenter shows while it starts.
    /// </summary>
    class SetSplashSceen
    {
        public unsafe SetSplashSceen(CSplashScreenInferace splashScreen)
        {
            SplashScreenHandle* handle = Module1.InitSplashScreenHandle((SplashScreenHandle*)Module1.@new(8uL));
            Module1.SetSplashScreen(handle, splashScreen);
            Module1.SetSecuritySplashScreen(Module1.GetSecurityPresenter(), handle);
        }
    }
}
