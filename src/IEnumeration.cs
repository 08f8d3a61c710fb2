/*
 * Contract for enumeration values: an integer Id, a Name, IComparable ordering and the equality
 * members.
 */
using System;

namespace Enumerations
{
	public interface IEnumeration : IComparable
	{
		int Id { get; }
		string Name { get; }

		string ToString();
		bool Equals(object obj);
		int GetHashCode();
	}
}
