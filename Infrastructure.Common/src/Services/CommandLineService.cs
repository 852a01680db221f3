/*
 * Reads the process command line once, at construction, into key/value pairs. Callers can look up
 * a value, or consume it so that later lookups of the same key return null.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Composition;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;

#endregion

namespace Infrastructure.Common.Services
{
	[Shared]
	[Export(typeof(ICommandLineService))]
	public class CommandLineService : ICommandLineService
	{
		readonly Dictionary<string, string> _dictionary;

		public CommandLineService()
		{
			string[] args = Environment.GetCommandLineArgs();
			_dictionary = new Dictionary<string, string>();
			// Index 0, the executable path, is skipped and the rest are read as pairs, so "app
			// -user bob -mode x" gives -user=bob and -mode=x.
			for ( int i = 1; i < args.Length; i += 2 )
			{
				try
				{
					// A duplicate key, or a last argument with no value, throws here; that pair is
					// logged and skipped while the others are kept.
					_dictionary.Add( args[i], args[i + 1] );
				}
				catch ( Exception ex )
				{
					LoggerHelper.Error($"command line args corrupted, length={args.Length}, exist values: {string.Join(",",args)}", ex);
				}
			}
		}

		public IReadOnlyCollection<KeyValuePair<string, string>> Values => _dictionary;

		/// <summary>
		/// An absent key returns null and removes nothing.
		/// </summary>
		public string TryConsume( string key )
		{
			var val = TryGetValue( key );
			if ( val != null )
				_dictionary.Remove( key );
			return val;
		}

		public string TryGetValue( string key )
		{
			if ( !_dictionary.TryGetValue( key, out var val ) )
				return null;
			return val;
		}
	}
}
