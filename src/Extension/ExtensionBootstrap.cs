namespace ScreenOCR.Extension
{
    internal class ExtensionBootstrap
    {
    }
}
