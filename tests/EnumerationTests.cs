/*
 * xUnit tests that pin down the Enumeration contract with Color, whose Red and Crimson share Id 1
 * and which also has a public string field and a private Color field. They expect equality and
 * hashing to follow the Id, listings to keep declaration order, lookups to return the first Id
 * match or the exact name, sorting to follow Id, and failed lookups to throw Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Enumerations.Tests
{
	public class Color : Enumeration
	{
		public static readonly Color Blue = new Color(3, "Blue");
		public static readonly Color Red = new Color(1, "Red");
		/// <summary>
		/// Shares Id 1 with Red, so the pair tests Id-based equality and first-match lookup.
		/// </summary>
		public static readonly Color Crimson = new Color(1, "Crimson");
		public static readonly string Label = "Colour";
		private static readonly Color Default = new Color(9, "Default");

		public Color()
		{
		}

		public Color(int id, string name) : base(id, name)
		{
		}
	}

	public class DarkColor : Color
	{
		public DarkColor(int id, string name) : base(id, name)
		{
		}
	}

	public class EnumerationTests
	{
		[Fact]
		public void DeclaredValueCarriesIdAndName()
		{
			Assert.Equal(3, Color.Blue.Id);
			Assert.Equal("Blue", Color.Blue.Name);
			Assert.Equal("Blue", Color.Blue.ToString());
		}

		[Fact]
		public void ValuesSharingAnIdAreEqualAndHashAlike()
		{
			Assert.True(Color.Red.Equals(Color.Crimson));
			// The hash is expected to equal the Id, here 1.
			Assert.Equal(1, Color.Crimson.GetHashCode());
			Assert.Contains(Color.Crimson, new HashSet<Color> { Color.Red });
			Assert.Equal("red", new Dictionary<Color, string> { { Color.Red, "red" } }[Color.Crimson]);
		}

		[Fact]
		public void EnumerateListsTheValuesOfATypeAndDropsOtherFields()
		{
			// Label is a string and Default is private, so neither appears.
			Assert.Equal(new[] { Color.Blue, Color.Red, Color.Crimson }, Enumeration.Enumerate<Color>());
		}

		[Fact]
		public void EnumerateByTypeListsEveryFieldValue()
		{
			// Listing by Type includes the public string Label but still leaves out the private
			// Default.
			Assert.Equal(new object[] { Color.Blue, Color.Red, Color.Crimson, "Colour" }, Enumeration.Enumerate(typeof(Color)).Cast<object>());
		}

		[Fact]
		public void FindByValueReturnsTheFirstDeclaredMatch()
		{
			// Id 1 matches both Red and Crimson, and Red is returned because it is declared first.
			Assert.Same(Color.Red, Enumeration.FindByValue<Color>(1));
		}

		[Fact]
		public void FindByNameReturnsTheNamedValue()
		{
			Assert.Same(Color.Crimson, Enumeration.FindByName<Color>("Crimson"));
		}

		[Fact]
		public void SortOrdersById()
		{
			var colors = new List<Color> { Color.Blue, Color.Red };
			colors.Sort();
			Assert.Equal(new[] { Color.Red, Color.Blue }, colors);
			Assert.True(((IEnumeration) Color.Blue).CompareTo(Color.Red) > 0);
		}

		[Fact]
		public void EqualsIsFalseForASubclassAndNull()
		{
			// The Id is the same but the runtime type differs, so the values are not equal.
			Assert.False(Color.Red.Equals(new DarkColor(1, "Red")));
			Assert.False(Color.Red.Equals(null));
		}

		[Fact]
		public void FindThrowsForAnUnknownIdOrName()
		{
			var error = Assert.Throws<Exception>(() => Enumeration.FindByValue<Color>(7));
			Assert.Contains("7", error.Message);
			Assert.Contains(typeof(Color).ToString(), error.Message);
			Assert.Throws<Exception>(() => Enumeration.FindByName<Color>("Green"));
			// Name lookup is case-sensitive: Red exists, but red is not found.
			Assert.Throws<Exception>(() => Enumeration.FindByName<Color>("red"));
			// Default exists but is private, so the lookup does not find it.
			Assert.Throws<Exception>(() => Enumeration.FindByName<Color>("Default"));
		}
	}
}
