/*
 * Attribute that carries an integer request number, which is zero when it is constructed without
 * an argument.
 */
using System;

namespace Infrastructure.Common.Interfaces.PTX
{
	public sealed class PTXRequestAttribute : Attribute
	{
		public PTXRequestAttribute()
		{
			RequestNumber = 0;
		}

		public PTXRequestAttribute( int requestNumber )
		{
			RequestNumber = requestNumber;
		}

		public int RequestNumber { get; private set; }
	}
}
