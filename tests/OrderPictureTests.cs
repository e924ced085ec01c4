/*
 * Checks how OrderPicture places counts across the sizes L, 2L and A4. A plain count goes to the
 * selected size, a size-and-count call replaces all earlier counts, and IsSetItem picks the unit
 * label.
 */
using Xunit;

namespace BrariTia.Tests
{
    public class OrderPictureTests
    {
        /// <summary>
        /// Runs before each test, so each test gets freshly loaded settings and a new shared size
        /// list whose SelectedID starts at 0.
        /// </summary>
        public OrderPictureTests()
        {
            Shop.Offline(Shop.Settings("L", "2L", "A4"));
        }

        [Fact]
        public void CountGoesOnTheSizeSelectedSystemWide()
        {
            SysPictureSize.Instance.SelectedID = 2;
            OrderPicture picture = new OrderPicture("a.jpg");

            picture.SetOrderSize(5);

            Assert.Equal(new[] { 0, 0, 5 }, picture.OrderCount);
            Assert.Equal(2, picture.SelectedSizeIndex);
            Assert.Equal("A4", picture.OrderSize[2].DATA_NAME);
        }

        [Fact]
        public void GivenSizeDiscardsEarlierCountsAndOutOfRangeKeepsTheSelection()
        {
            OrderPicture picture = new OrderPicture("a.jpg");
            picture.SetOrderSize(3);

            picture.SetOrderSize(1, 4);
            Assert.Equal(new[] { 0, 4, 0 }, picture.OrderCount);
            Assert.Equal(1, picture.SelectedSizeIndex);

            // Index 3 is past the last of three sizes: the counts are cleared, but the selected
            // index stays at 1.
            picture.SetOrderSize(3, 7);
            Assert.Equal(new[] { 0, 0, 0 }, picture.OrderCount);
            Assert.Equal(1, picture.SelectedSizeIndex);
        }

        [Fact]
        public void UnitIsSheetsOrSets()
        {
            OrderPicture picture = new OrderPicture("a.jpg");
            Assert.Equal("枚", picture.GetUnit);
            picture.IsSetItem = true;
            Assert.Equal("Set", picture.GetUnit);
        }
    }
}
