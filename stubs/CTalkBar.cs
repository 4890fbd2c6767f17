// Stand-in for CWinceSpecial.CTalkBar, the Windows CE shell helper of the device: its taskbar,
// its mouse cursor and the camera application's window. There is no such shell here, so every
// call does nothing and the camera window is never visible.
namespace CWinceSpecial
{
    public class CTalkBar
    {
        public void Show()
        {
        }

        public void Hide()
        {
        }

        public void ShowCursorEx(bool show)
        {
        }

        public void CamaraOpen(string path)
        {
        }

        public void CamaraShow()
        {
        }

        public void CamaraHide()
        {
        }

        public void CamaraClose()
        {
        }

        public bool IsCamaraVisible()
        {
            return false;
        }

        public void CamaraMoveWindow(int x, int y, int width, int height)
        {
        }
    }
}
