/*
 * Base for class-based enumerations whose values live in public static fields of the derived type.
 * Reflection collects those fields for lookup by Id or name, while equality, hashing and ordering
 * use Id alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Enumerations
{
	public abstract class Enumeration : IEnumeration
	{
		public int Id
		{
			get
			{
				return _id;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public override string ToString()
		{
			return Name;
		}

		protected Enumeration()
		{
		}

		protected Enumeration(int id, string name)
		{
			_id = id;
			_name = name;
		}

		/// <summary>
		/// Fundamental equality. Two enums are equal if they are the same type and have the same id.
		/// Enums should never be compared by ToString or other property values.
		/// </summary>
		protected bool Equals(IEnumeration other)
		{
			// The type match is already checked by Equals(object), so only Id is compared here.
			return Id == other.Id;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// Values of different derived types never compare equal, even when their Ids match.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((IEnumeration) obj);
		}

		/// <summary>
		/// Using Id as the hash keeps hashing in line with Id-based equality.
		/// </summary>
		public override int GetHashCode()
		{
			return Id;
		}

		/// <summary>
		/// Returns the value of every public static field, whatever its field type. A throwaway
		/// instance is created for each field, so the type needs a public parameterless
		/// constructor.
		/// </summary>
		public static IEnumerable Enumerate(Type type)
		{
			return type.GetRuntimeFields()
					   .Where(x => x.IsPublic && x.IsStatic)
					   .Select(info => new {info, instance = Activator.CreateInstance(type)})
					   .Select(i => i.info.GetValue(i.instance));
		}

		public static IEnumerable<T> Enumerate<T>() where T : Enumeration, new()
		{
			// OfType keeps only fields holding a T and drops other static fields.
			return typeof(T).GetRuntimeFields()
							.Where(x => x.IsPublic && x.IsStatic)
							.Select(info => new {info, instance = new T()})
							.Select(i => i.info.GetValue(i.instance))
							.OfType<T>();
		}

		public static T FindByValue<T>(int value) where T : Enumeration, new()
		{
			// If two values share an Id, the first one found wins. No match throws a plain
			// Exception.
			var match = Enumerate<T>().FirstOrDefault(i => i.Id == value);
			if (match == null)
			{
				throw new Exception(string.Format("Could not find value = {0} for Enumeration {1}", value, typeof(T)));
			}
			return match;
		}

		public static T FindByName<T>(string name) where T: Enumeration, new()
		{
			var match = Enumerate<T>().FirstOrDefault(i => i.Name == name);
			if (match == null)
			{
				throw new Exception(string.Format("Could not find name = {0} for Enumeration {1}", name, typeof(T)));
			}
			return match;
		}

		public virtual int CompareTo(object other)
		{
			// Orders by Id, so Id 1 against Id 3 gives a negative result. A non-Enumeration other
			// makes the cast throw.
			return Id.CompareTo(((Enumeration) other).Id);
		}

		private class EnumValues
		{
			public Type Type { get; set; }
			public int Id { get; set; }
			public string Name { get; set; }

			public override string ToString()
			{
				return string.Format("{0}, Id: {1}, Name: {2}", Type, Id, Name);
			}
		}
		private readonly int _id;
		private readonly string _name;

	}
}
