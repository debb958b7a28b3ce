/*
 * Loads the program's PNG images from the assembly's embedded resources; each property reads its
 * image by name again on every access.
 */
using System.Drawing;
using System.IO;

namespace contatto.Properties
{
    /// <summary>
    /// The images that the designer code uses, embedded from the resources folder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The resource name is contatto.resources., then the given name, then .png; for example,
        /// btn_speaker gives contatto.resources.btn_speaker.png.
        /// </summary>
        private static Bitmap load(string name)
        {
            Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("contatto.resources." + name + ".png");
            // The stream stays open because GDI+ needs a bitmap's source stream for the bitmap's
            // whole lifetime. Every call returns a new Bitmap, which the caller owns.
            return new Bitmap(stream);
        }

        internal static Bitmap BalkenMenue_Hintergrund { get { return load("BalkenMenue_Hintergrund"); } }
        internal static Bitmap LOGO_contatto { get { return load("LOGO_contatto"); } }
        internal static Bitmap Lasche_CallCTRL { get { return load("Lasche_CallCTRL"); } }
        internal static Bitmap Lasche_information { get { return load("Lasche_information"); } }
        internal static Bitmap btn_insteadOfRecord { get { return load("btn_insteadOfRecord"); } }
        internal static Bitmap btn_minusQuad_deleteLine { get { return load("btn_minusQuad_deleteLine"); } }
        internal static Bitmap btn_plusQuad_addNewLine1 { get { return load("btn_plusQuad_addNewLine1"); } }
        internal static Bitmap btn_speaker { get { return load("btn_speaker"); } }
        internal static Bitmap door01_4to6 { get { return load("door01_4to6"); } }
        internal static Bitmap lasche_speaker_transparent { get { return load("lasche_speaker_transparent"); } }
        internal static Bitmap senkrechterTeiler_Hintergrund { get { return load("senkrechterTeiler_Hintergrund"); } }
    }
}
