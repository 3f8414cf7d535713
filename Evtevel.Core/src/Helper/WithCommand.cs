/*
 * Pairs an item with a command; disposing releases the command if it is disposable and clears it,
 * leaving the item untouched.
 */
using System;
using System.Windows.Input;

namespace Evtevel.Core.Helper
{
	public class WithCommand<T> : IDisposable
	{
		public WithCommand(T item, ICommand command)
		{
			Command = command;
			Item = item;
		}

		public T Item { get; private set; }
		public ICommand Command { get; private set; }

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				var d = Command as IDisposable;
				if (d != null)
				{
					d.Dispose();
				}

				// Clearing the reference makes repeated Dispose calls a no-op.
				Command = null;
			}
		}
	}
}
