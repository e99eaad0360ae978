/*
 * Tests for Cloner<T>: Clone(source) must return a new object with the writable property values,
 * Clone(source, destination) must copy into an existing object and call its NotifyPropertyChanged
 * for Name then Average, and CreateClone must set a null ref variable to a new clone.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Simpler.Tenpin.Controls.Tests
{
    public class Bowler
    {
        public String Name { get; set; }
        public int Average { get; set; }
        /// <summary>
        /// Derived and read-only: null when Name is null, otherwise its first letter, so "Ann"
        /// gives "A"; an empty Name would make Substring throw.
        /// </summary>
        public String Initial { get { return Name == null ? null : Name.Substring(0, 1); } }
    }

    public class NotifyingBowler
    {
        public String Name { get; set; }
        public int Average { get; set; }
        /// <summary>
        /// Collects each name passed to NotifyPropertyChanged, in call order.
        /// </summary>
        public List<String> Notified = new List<String>();

        public void NotifyPropertyChanged(String propertyName)
        {
            Notified.Add(propertyName);
        }
    }

    public class ClonerTests
    {
        [Fact]
        public void CloneCopiesWritablePropertiesIntoANewObjectAndSkipsReadOnlyOnes()
        {
            var source = new Bowler { Name = "Ann", Average = 187 };

            var clone = Cloner<Bowler>.Clone(source);

            Assert.NotSame(source, clone);
            Assert.Equal("Ann", clone.Name);
            Assert.Equal(187, clone.Average);
            // Initial has no setter, so it can only equal "A" because Name was copied.
            Assert.Equal("A", clone.Initial);
        }

        [Fact]
        public void CloneIntoDestinationNotifiesEachCopiedProperty()
        {
            var source = new NotifyingBowler { Name = "Bob", Average = 201 };
            var destination = new NotifyingBowler();

            Cloner<NotifyingBowler>.Clone(source, destination);

            Assert.Equal("Bob", destination.Name);
            Assert.Equal(201, destination.Average);
            Assert.Equal(new[] { "Name", "Average" }, destination.Notified);
            Assert.Empty(source.Notified);
        }

        [Fact]
        public void CreateCloneHandsTheCallerANewClone()
        {
            var source = new Bowler { Name = "Cat", Average = 165 };
            Bowler destination = null;

            Cloner<Bowler>.CreateClone(source, ref destination);

            Assert.NotNull(destination);
            Assert.NotSame(source, destination);
            Assert.Equal("Cat", destination.Name);
            Assert.Equal(165, destination.Average);
        }
    }
}
