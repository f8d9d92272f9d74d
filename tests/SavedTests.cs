/*
 * Checks what is kept on disk between runs: the picks file through BookmarkManager, the settings
 * file through SettingsManager, and both across closing and reopening the window. FormTest empties
 * the data folder first, so each test begins with neither file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OrbitGraph;
using Xunit;

namespace OrbitGraph.Tests
{
    public class SavedTests : FormTest
    {
        [Fact]
        public void Picks_added_and_replaced_come_back_and_none_without_a_file()
        {
            BookmarkManager bookmarks = new BookmarkManager();
            bookmarks.loadFavorites();
            // With no picks file, loading gives an empty list rather than an error.
            Assert.Empty(bookmarks.getFavorites());

            bookmarks.add(new Favorite(1, 2, 3));
            bookmarks.add(new Favorite(4, 5, 6));
            // add writes the file at once, so a second manager loading afresh sees both picks.
            BookmarkManager again = new BookmarkManager();
            again.loadFavorites();
            Assert.Equal(2, again.getFavorites().Count);

            again.replace(new Favorite[] { new Favorite(7, 8, 9) });
            // replace swaps the whole list; after reloading, the first manager sees only the pick
            // 7, 8, 9.
            bookmarks.loadFavorites();
            Assert.Equal(new[] { 7, 8, 9 }, new[] { ((Favorite)bookmarks.getFavorites()[0]).staticRadius, ((Favorite)bookmarks.getFavorites()[0]).rotatingRadius, ((Favorite)bookmarks.getFavorites()[0]).offset });
        }

        [Fact]
        public void A_missing_or_unreadable_settings_file_gives_the_start_values()
        {
            SettingsManager.settings.r1 = 99;
            // The folder holds no settings file, so load falls back to a new Settings and r1
            // returns to 50.
            SettingsManager.load();
            Assert.Equal(50, SettingsManager.settings.r1);

            SettingsManager.settings.r1 = 99;
            SettingsManager.save();
            // The file is cut off mid-element, so deserializing throws and load's catch gives
            // every start value, though 99 was saved.
            File.WriteAllText(SettingsManager.dataPath("settings.xml"), "<Settings><r1>x");
            SettingsManager.load();
            Assert.Equal(new[] { 50, 40, 45, 0, 100, 50 }, new[] { SettingsManager.settings.r1, SettingsManager.settings.r2, SettingsManager.settings.p, SettingsManager.settings.drawColorH, SettingsManager.settings.drawColorS, SettingsManager.settings.drawColorB });
        }

        [Fact]
        public void Close_keeps_the_sizes_colour_and_picks_for_the_next_start()
        {
            setSizes(70, -20, 35);
            colors.setColor(Color.FromArgb(0, 0, 255));
            new BookmarkManager().add(new Favorite(1, 2, 3));
            PictureBox close = field<PictureBox>(field<TitleBar>(form, "titleBar"), "buttonClose");
            // The close handler is called directly; either a disposed or a hidden window passes.
            call(field<TitleBar>(form, "titleBar"), "buttonClose_Click", close, EventArgs.Empty);
            Assert.True(form.IsDisposed || !form.Visible);

            // The new window replaces form, so Dispose cleans up this one; it must read the saved
            // sizes, colour and picks on its own.
            form = new MainForm();
            form.Show();
            Application.DoEvents();
            Assert.Equal(new[] { 70, -20, 35 }, new[] { tools.sliderR1.getValue(), tools.sliderR2.getValue(), tools.sliderP.getValue() });
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), GraphManager.spiroColor.ToArgb());
            Assert.Equal(1, field<FormFavorites>(buttons, "favoritesForm").listBoxFavorites.Items.Count);
        }
    }
}
