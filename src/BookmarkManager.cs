using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace OrbitGraph
{
	/// <summary>
	/// Keeps the picks in picks.xml beside the settings. add and replace save at once.
	/// </summary>
	public class BookmarkManager
	{
		private Favorites favorites = new Favorites();

		/// <summary>
		/// A missing file gives an empty list.
		/// </summary>
		public void loadFavorites()
		{
			string path = SettingsManager.dataPath("picks.xml");
			if (File.Exists(path))
			{
				using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					favorites = (Favorites)new XmlSerializer(typeof(Favorites)).Deserialize(fs);
				}
			}
			else
			{
				favorites = new Favorites();
			}
		}

		public ArrayList getFavorites()
		{
			return favorites.favoritesList;
		}

		public void add(Favorite favorite)
		{
			favorites.favoritesList.Add(favorite);
			save();
		}

		public void replace(Favorite[] list)
		{
			favorites.favoritesList = new ArrayList(list);
			save();
		}

		private void save()
		{
			SettingsManager.write(SettingsManager.dataPath("picks.xml"), typeof(Favorites), favorites);
		}
	}
}
