/*
 * Exception type that carries only a message, for HTTP failures.
 */
using System;

namespace DorvoVik.Http
{
	public class HTTPException : Exception
	{
		public HTTPException(string message) : base(message) { }
	}
}
