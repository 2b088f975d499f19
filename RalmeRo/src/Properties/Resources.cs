using System.Drawing;

namespace RalmeRo.Properties
{
    /// <summary>
    /// The program's images and icons. The original pictures are not in the repository, so each
    /// one is a blank placeholder of its size, drawn once in code.
    /// </summary>
    internal static class Resources
    {
        private static Icon moRalmeRoIcon;

        internal static Bitmap _737ng2 => Blank(90, 60);
        internal static Bitmap _737max2 => Blank(90, 60);
        internal static Bitmap RalmeRoCleanLogo => Blank(180, 31);

        /// <summary>Form and tray icon.</summary>
        internal static Icon RalmeRoIcon => moRalmeRoIcon ??= Icon.FromHandle(Blank(16, 16).GetHicon());

        // Tree images, in ImageList order: root, card, daughter, module; each plain and selected.
        internal static Bitmap TreeRoot => Blank(24, 24);
        internal static Bitmap TreeRootSel => Blank(24, 24);
        internal static Bitmap TreeCard => Blank(24, 24);
        internal static Bitmap TreeCardSel => Blank(24, 24);
        internal static Bitmap TreeDaughter => Blank(24, 24);
        internal static Bitmap TreeDaughterSel => Blank(24, 24);
        internal static Bitmap TreeModule => Blank(24, 24);
        internal static Bitmap TreeModuleSel => Blank(24, 24);

        private static Bitmap Blank(int width, int height)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
            }
            return image;
        }
    }
}
