/*
 * Checks that OtherExtra lists an enum's names in declaration order and maps each name to its own
 * value, even when two names share one value.
 */
using System.Collections.Generic;
using FenviRa.Utility;
using Xunit;

namespace FenviRa.Tests
{
    public class OtherExtraTests
    {
        public enum Shade
        {
            /// <summary>
            /// The values run against declaration order and Pale repeats the value of Light.
            /// Ordering by value would put Light first, and deduplicating by value would drop Pale.
            /// </summary>
            Dark = 2,
            Light = 1,
            Pale = 1
        }

        [Fact]
        public void NamesComeInDeclarationOrder()
        {
            Assert.Equal(new[] { "Dark", "Light", "Pale" }, OtherExtra.GetNames(typeof(Shade)));
        }

        [Fact]
        public void EnumCollectionMapsEachNameToItsValue()
        {
            Dictionary<string, object> enums = OtherExtra.GetEnumCollection(typeof(Shade));

            Assert.Equal(3, enums.Count);
            Assert.Equal(Shade.Dark, enums["Dark"]);
            Assert.Equal(Shade.Light, enums["Light"]);
            Assert.Equal(Shade.Light, enums["Pale"]);
        }
    }
}
