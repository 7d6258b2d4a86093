/*
 * Window display modes for a launched process; UrlProcessing passes Hidden.
 */
namespace TalteTec.Execute
{
    public enum WindowStyle
    {
        Hidden = 0,
        Maximized = 1,
        Minimized = 2,
        Normal = 3
    }
}
