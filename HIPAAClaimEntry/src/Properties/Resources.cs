// The images of the claim entry window. The original art is not in the commit, so each one is a
// blank (transparent) placeholder of the size the window draws it at.
using System.Drawing;

namespace HIPAAClaimEntry.Properties
{
    internal static class Resources
    {
        private static Bitmap Blank(int size) => new Bitmap(size, size);

        internal static Bitmap arrow_left => Blank(32);
        internal static Bitmap arrow_left_inactive => Blank(32);
        internal static Bitmap arrow_right => Blank(32);
        internal static Bitmap arrow_right_inactive => Blank(32);
        internal static Bitmap Print => Blank(64);
        internal static Bitmap Print_disable => Blank(64);
        internal static Bitmap Book_icon_1 => Blank(64);
        internal static Bitmap database_search => Blank(64);
        internal static Bitmap new_claim => Blank(64);
        internal static Bitmap settings_icon_256x256 => Blank(64);
        internal static Bitmap medical_doctor => Blank(32);
        internal static Bitmap Dentist => Blank(32);
        internal static Bitmap hospital2 => Blank(32);
    }
}
