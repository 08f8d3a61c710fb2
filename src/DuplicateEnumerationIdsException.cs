/*
 * Exception type with the three usual constructors, each passing its message and inner exception
 * straight to Exception.
 */
using System;

namespace Enumerations
{
	public class DuplicateEnumerationIdsException : Exception
	{
		public DuplicateEnumerationIdsException()
		{
		}

		public DuplicateEnumerationIdsException(string message) : base(message)
		{
		}

		public DuplicateEnumerationIdsException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
