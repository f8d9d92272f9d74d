/*
 * Holds named settings entries for XML serialization: each Favorite stores two radii, an offset, a
 * colour as an int, line width, dot mode and a revolution limit, and Favorites wraps them in an
 * ArrayList. The XmlElement attribute tells XmlSerializer that the list holds Favorite items.
 * ToString gives the trimmed name that list boxes show.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace OrbitGraph
{
    public class Favorite
    {
        public string name = "";
        public string note = "";
        public int staticRadius = 1;
        public int rotatingRadius = 1;
        public int offset = 1;
        public int color;
        public int lineWidth = 2;
        public bool useDots = false;
        public int maxRevolutions = 4;

        public Favorite()
        {
        }

        public Favorite(int r1, int r2, int p)
        {
            staticRadius = r1;
            rotatingRadius = r2;
            offset = p;
        }

        public override string ToString()
        {
            return name.Trim();
        }
    }


    public class Favorites
    {
        // used during deserialize
        [XmlElement(Type = typeof(Favorite))]
        public ArrayList favoritesList;
        [XmlAttribute()]
        public double version = 1.0d;

        public Favorites()
        {
            favoritesList = new ArrayList();
        }
    }
}
