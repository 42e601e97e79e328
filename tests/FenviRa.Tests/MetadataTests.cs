/*
 * Tests how MetadataProvider turns the properties of Sample into Metadata. A Visualization
 * attribute supplies the title, group, index, visibility and enabled state. Without one, the
 * property name becomes the title, the index is 0 and the group is empty. A property with no
 * setter is read-only whatever its attribute says. A null object or an unknown name makes the
 * lookup throw NullReferenceException, and GetMetadataCollection keys entries by name and refuses
 * a repeated one.
 */
using System;
using System.Collections.Generic;
using AlsavoSLLib.Attributes;
using Xunit;

namespace FenviRa.Tests
{
    public class MetadataTests
    {
        #region Sample:
        public class Sample
        {
            [Visualization(Title = "Full name", GroupName = "Person", Index = 2, Visible = false, Enable = false)]
            public string Name { get; set; }

            public int Age { get; set; }

            /// <summary>
            /// Computed has neither an attribute nor a setter, which checks that the no-attribute
            /// path still marks a setterless property read-only.
            /// </summary>
            public int Computed { get { return 1; } }

            /// <summary>
            /// ReadOnly is set to false explicitly, yet the test expects true, because Fixed has no
            /// setter.
            /// </summary>
            [Visualization(ReadOnly = false)]
            public int Fixed { get { return 0; } }

            [Visualization(ReadOnly = true)]
            public string Locked { get; set; }

            /// <summary>
            /// A bare attribute leaves ReadOnly at its default of false, and Open has a setter, so
            /// it stays editable.
            /// </summary>
            [Visualization]
            public string Open { get; set; }
        }
        #endregion

        private MetadataProvider provider = new MetadataProvider();

        [Fact]
        public void AttributeGivesTheFieldItsLook()
        {
            Metadata md = provider.GetMetadata(new Sample(), "Name");

            Assert.Equal("Full name", md.Title);
            Assert.Equal("Person", md.GroupName);
            Assert.Equal(2, md.Index);
            Assert.False(md.Visible);
            Assert.False(md.Enable);
        }

        [Fact]
        public void WithoutAttributeThePropertyDecides()
        {
            Metadata age = provider.GetMetadata(new Sample(), "Age");

            Assert.Equal("Age", age.Title);
            Assert.Equal(0, age.Index);
            Assert.Equal(string.Empty, age.GroupName);
            Assert.False(age.ReadOnly);
            Assert.True(provider.GetMetadata(new Sample(), "Computed").ReadOnly);
        }

        [Fact]
        public void AttributeCannotMakeASetterlessPropertyEditable()
        {
            Assert.True(provider.GetMetadata(new Sample(), "Fixed").ReadOnly);
            Assert.True(provider.GetMetadata(new Sample(), "Locked").ReadOnly);
            Assert.False(provider.GetMetadata(new Sample(), "Open").ReadOnly);
        }

        [Fact]
        public void LookupByNameFindsThePropertyOrThrows()
        {
            // The generic overload needs only the type, not an instance. MetaType is the
            // property's declared type, which is int for Age.
            Assert.Equal(typeof(int), provider.GetMetadata<Sample>("Age").MetaType);
            Assert.Throws<NullReferenceException>(() => provider.GetMetadata(null, "Age"));
            Assert.Throws<NullReferenceException>(() => provider.GetMetadata(new Sample(), "Missing"));
        }

        [Fact]
        public void CollectionIsKeyedByNameAndRefusesARepeat()
        {
            Metadata age = provider.GetMetadata<Sample>("Age");
            Metadata name = provider.GetMetadata<Sample>("Name");

            Dictionary<string, Metadata> byName = MetadataProvider.GetMetadataCollection(new List<Metadata> { age, name });

            Assert.Same(name, byName["Name"]);
            // Passing age twice repeats the key "Age", so the call is expected to throw
            // ArgumentException instead of keeping either entry.
            Assert.Throws<ArgumentException>(() => MetadataProvider.GetMetadataCollection(new List<Metadata> { age, age }));
        }
    }
}
