/*
 * xUnit tests of Converter and State.Ellipses. Input in each convention must give the same three
 * conventions and axis azimuths and dips. A dip out of range must show one message box and be
 * stored as 0. An axis value that breaks the order must be refused. MessageBoxes.CountWhile closes
 * and counts the boxes. The ellipse test relies on State holding x 0.9, y 0.3 and z 0.2 when it
 * starts, and leaves it so.
 */
using Xunit;

namespace RotationConveter.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// convention: 0 gslib, 1 vulcan, 2 isatisMathematical. expected: the GSLIB, Vulcan and
        /// Isatis angles, then hmax, hmin and vert azimuth and dip.
        /// </summary>
        [Theory]
        [InlineData(0, 30, 20, -10, 30, 20, -10, 30, 20, 10, 60, -20, -10, 30, 20, -56.55, -9.39, -122.73, 67.73)]
        [InlineData(1, 120, 45, 30, 120, 45, -30, 120, 45, 30, -30, -45, -30, 120, 45, 52.21, -20.7, -20.77, 37.76)]
        [InlineData(2, -100, -30, -60, -170, 30, -60, -170, 30, 60, -100, -30, -60, -170, 30, 140.89, -48.59, 83.9, 25.66)]
        // A vertical axis has no azimuth of its own and is given 0.
        [InlineData(0, 120, 0, 0, 120, 0, 0, 120, 0, 0, -30, 0, 0, 120, 0, 30, 0, 0, 90)]
        public void ConvertsToEveryConvention(int convention, double a1, double a2, double a3, params double[] expected)
        {
            // The int maps to the enum in the order the summary lists.
            Converter converter = new Converter((Converter.Convention)convention, a1, a2, a3);
            double[] actual = {
                converter.gslib.ang1, converter.gslib.ang2, converter.gslib.ang3,
                converter.vulcan.aboutX, converter.vulcan.aboutY, converter.vulcan.aboutZ,
                converter.isatis.aboutX, converter.isatis.aboutY, converter.isatis.aboutZ,
                converter.azmdip.hmaxazimuth, converter.azmdip.hmaxdip, converter.azmdip.hminazimuth,
                converter.azmdip.hmindip, converter.azmdip.vertazimuth, converter.azmdip.vertdip };
            // Compares after rounding both to two decimals, so an actual -56.5512 passes for
            // -56.55.
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], 2);
        }

        [Fact]
        public void OutOfRangeDipIsShownAndStoredAsZero()
        {
            Converter converter = null;
            // ang3 10 is refused, while -10 in the theory's first row is accepted.
            Assert.Equal(1, MessageBoxes.CountWhile(() => converter = new Converter(Converter.Convention.gslib, 30, 20, 10)));
            Assert.Equal(0, converter.gslib.ang3);
            Assert.Equal(1, MessageBoxes.CountWhile(() => converter = new Converter(Converter.Convention.vulcan, 30, 20, 91)));
            Assert.Equal(0, converter.vulcan.aboutZ);
            Assert.Equal(1, MessageBoxes.CountWhile(() => converter = new Converter(Converter.Convention.isatisMathematical, 30, 20, -91)));
            Assert.Equal(0, converter.isatis.aboutZ);
            // -90 is inside every range, as GSLIB ang3, Vulcan dip 90 and Isatis dip -90.
            Assert.Equal(0, MessageBoxes.CountWhile(() => converter = new Converter(Converter.Convention.gslib, 30, 20, -90)));
            // The sign carries over unchanged from GSLIB ang3 to Isatis aboutZ, as in the theory's
            // rows.
            Assert.Equal(-90, converter.isatis.aboutZ);
        }

        [Fact]
        public void EllipsesRefuseBrokenOrderAndScaleByLargest()
        {
            // Each setter is refused with one message: y 1.0 would pass x 0.9, x 0.25 would fall
            // below y 0.3, and z 0.35 would pass y 0.3.
            Assert.Equal(1, MessageBoxes.CountWhile(() => State.Ellipses.y = 1.0));
            Assert.Equal(1, MessageBoxes.CountWhile(() => State.Ellipses.x = 0.25));
            Assert.Equal(1, MessageBoxes.CountWhile(() => State.Ellipses.z = 0.35));
            Assert.Equal(new[] { 0.9, 0.3, 0.2 }, new[] { State.Ellipses.x, State.Ellipses.y, State.Ellipses.z });
            // The scaled lengths divide by the largest axis: 0.9/0.9 = 1, 0.3/0.9 ≈ 0.333 and
            // 0.2/0.9 ≈ 0.222.
            Assert.Equal(1.0, State.Ellipses.xscaled, 3);
            Assert.Equal(0.333, State.Ellipses.yscaled, 3);
            Assert.Equal(0.222, State.Ellipses.zscaled, 3);
            // Equal axes keep the order.
            Assert.Equal(0, MessageBoxes.CountWhile(() => State.Ellipses.z = 0.3));
            Assert.Equal(0.3, State.Ellipses.z);
            // Restores z for later tests, which share State and expect 0.2.
            State.Ellipses.z = 0.2;
        }
    }
}
