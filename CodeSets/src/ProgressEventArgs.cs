/*
 * Carries how many codes an import has inserted so far.
 */
using System;

namespace CodeSets
{
	public class ProgressEventArgs : EventArgs
	{
		public readonly int QuantityDone;

		public ProgressEventArgs(int quantityDone)
		{
			QuantityDone = quantityDone;
		}
	}
}
