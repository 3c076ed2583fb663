/*
 * Stores one Image per key in a dictionary; reading an unset key gives null instead of throwing,
 * and setting a key adds it or replaces its image.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BanishedLevelEditor
{
    public class ImageMap<Key>
    {
        private Dictionary<Key, Image> Images { get; set; }

        public ImageMap()
        {
            Images = new Dictionary<Key, Image>();
        }

        public Image this[Key key]
        {
            get
            {
                try
                {
                    return Images[key];
                }
                catch (KeyNotFoundException)
                {
                    return null;
                }
            }
            set
            {
                // A null image can be stored, and it reads back the same as an unset key.
                Images[key] = value;
            }
        }
    }
}
