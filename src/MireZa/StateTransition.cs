/*
 * Immutable-style pair of a start and an end state, usable as a dictionary key through its hash.
 */
using System;

namespace MireZa
{
	public partial class StateTransition<S> : IEquatable<StateTransition<S>>
	{
		protected S mInitState;
		protected S mEndState;

		public StateTransition() { }

		public StateTransition(S init, S end)
		{
			mInitState = init;
			mEndState = end;
		}

		public override int GetHashCode()
		{
			// If either state is null the hash is 0.
			if (mInitState != null && mEndState != null)
			{
				int hash = 17;
				hash = (hash * 23) + mInitState.GetHashCode();
				hash = (hash * 23) + mEndState.GetHashCode();
				return hash;
			}
			return 0;
		}

		public S GetInitState()
		{
			return mInitState;
		}

		public S GetEndState()
		{
			return mEndState;
		}
	}
}
