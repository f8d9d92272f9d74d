/*
 * Checks that the option panes pass their values on to GraphManager. Also checks that a pick
 * stored through the buttons pane brings the sizes, line width and colour back.
 */
using System;
using OrbitGraph;
using Xunit;

namespace OrbitGraph.Tests
{
    public class OptionsTests : FormTest
    {
        [Fact]
        public void The_line_options_reach_the_drawing()
        {
            lines.sliderLineWidth.setValue(7);
            lines.sliderRevolutions.setValue(12);
            lines.checkBoxDots.Checked = true;

            Assert.Equal(7, GraphManager.lineWidth);
            Assert.Equal(12, GraphManager.maxRevolutions);
            Assert.True(GraphManager.useDots);
        }

        [Fact]
        public void A_pick_stores_the_options_and_brings_them_back()
        {
            setSizes(120, -30, 60);
            lines.sliderLineWidth.setValue(5);
            colors.setColor(System.Drawing.Color.FromArgb(0, 255, 0));
            // addFavorite and selectFavorite are private handlers called by reflection. The pick
            // is read back through a new BookmarkManager loading the file, so the test also shows
            // it was written.
            call(buttons, "addFavorite", "green");

            setSizes(10, 10, 10);
            lines.sliderLineWidth.setValue(1);
            colors.setColor(System.Drawing.Color.FromArgb(255, 0, 0));
            BookmarkManager bookmarks = new BookmarkManager();
            bookmarks.loadFavorites();
            call(buttons, "selectFavorite", bookmarks.getFavorites()[0]);

            // R2 may be negative, and -30 must come back unchanged.
            Assert.Equal(new[] { 120, -30, 60, 5 }, new[] { tools.sliderR1.getValue(), tools.sliderR2.getValue(), tools.sliderP.getValue(), lines.sliderLineWidth.getValue() });
            Assert.Equal(System.Drawing.Color.FromArgb(0, 255, 0).ToArgb(), GraphManager.spiroColor.ToArgb());
        }
    }
}
