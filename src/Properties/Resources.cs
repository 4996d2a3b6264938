/*
 * Returns the help PDF that is embedded in the assembly under the name
 * PhotoAlbum.Properties.ePhotoHelp.pdf. Each get reads the resource stream again and copies all of
 * it into memory, so every call gives a new byte array.
 */
using System.IO;

namespace PhotoAlbum.Properties
{
    internal class Resources
    {
        /// <summary>
        /// The help document (ePhotoHelp.pdf) embedded in the program.
        /// </summary>
        internal static byte[] ePhotoHelp
        {
            get
            {
                using (Stream helpstream = typeof(Resources).Assembly.GetManifestResourceStream("PhotoAlbum.Properties.ePhotoHelp.pdf"))
                using (MemoryStream bytes = new MemoryStream())
                {
                    helpstream.CopyTo(bytes);
                    return bytes.ToArray();
                }
            }
        }
    }
}
