/*
 * Prints how a Weekday enumeration behaves: its declared fields, equality with another instance,
 * listing by generic type and by Type, lookup by Id and by name, sorting, and the exception raised
 * for an unknown name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enumerations;

namespace Example
{
	public class Weekday : Enumeration
	{
		/// <summary>
		/// Declared ahead of Monday and Tuesday, so the listings are expected in declaration order
		/// (Wednesday, Monday, Tuesday), while the sort below reorders them by Id to Monday,
		/// Tuesday, Wednesday.
		/// </summary>
		public static readonly Weekday Wednesday = new Weekday(3, "Wednesday");
		public static readonly Weekday Monday = new Weekday(1, "Monday");
		public static readonly Weekday Tuesday = new Weekday(2, "Tuesday");

		public Weekday()
		{
		}

		public Weekday(int id, string name) : base(id, name)
		{
		}
	}

	public class Program
	{
		public static void Main()
		{
			var monday = Weekday.Monday;
			Console.WriteLine(string.Format("Declared: Id {0}, Name {1}, ToString {2}", monday.Id, monday.Name, monday));
			// The new instance has Id 1 but a different name, and the tests expect values that
			// share an Id to be equal.
			Console.WriteLine(string.Format("Equal to another value with Id 1: {0}, hash {1}", monday.Equals(new Weekday(1, "Mon")), monday.GetHashCode()));
			var days = new List<Weekday>(Enumeration.Enumerate<Weekday>());
			Console.WriteLine(string.Format("Enumerate<Weekday>: {0}", string.Join(", ", days)));
			Console.WriteLine(string.Format("Enumerate(typeof(Weekday)): {0}", string.Join(", ", Enumeration.Enumerate(typeof(Weekday)).Cast<object>())));
			Console.WriteLine(string.Format("FindByValue<Weekday>(2): {0}", Enumeration.FindByValue<Weekday>(2)));
			Console.WriteLine(string.Format("FindByName<Weekday>(\"Wednesday\"): {0}", Enumeration.FindByName<Weekday>("Wednesday")));
			days.Sort();
			Console.WriteLine(string.Format("Sorted by Id: {0}", string.Join(", ", days)));
			try
			{
				// No Weekday field is named Funday, so this throws and the catch prints the
				// message.
				Enumeration.FindByName<Weekday>("Funday");
			}
			catch (Exception e)
			{
				Console.WriteLine(string.Format("Mistake caught: {0}", e.Message));
			}
		}
	}
}
