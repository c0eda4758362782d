/*
 * Builds a TriDB schema by running a SQL script file against a TriDBCreationContext, which the
 * helper takes over and disposes.
 */
using System;
using System.IO;

namespace BRAVIBEX.Database.TriDB
{
	public class TriDBCreationContextHelper : IDisposable
	{
		private TriDBCreationContext _context;
		private bool _disposed;

		/// <summary>
		/// </summary>
		public TriDBCreationContextHelper(TriDBCreationContext context)
		{
			_context = context;
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		public bool GenerateDatabase(string configFolder, string runDbScript)
		{
			var filename = Path.Combine(configFolder, runDbScript);

			if (!File.Exists(filename))
			{
				return false;
			}

			string scriptText;
			try
			{
				scriptText = File.ReadAllText(filename);
			}
			catch (Exception ex)
			{
				return false;
			}

			try
			{
				// The whole file text goes to the database as one command. A missing file, a read
				// error or a failing statement all give false.
				_context.Database.ExecuteSqlCommand(scriptText);
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		// This code added to correctly implement the disposable pattern.
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (disposing)
			{
				if (_context != null)
				{
					_context.Dispose();
					_context = null;
				}

				_disposed = true;
			}
		}
	}
}
