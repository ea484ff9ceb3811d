// The equality half of StateTransition<S>: two transitions are equal when both ends are.
using System.Collections.Generic;

namespace MireZa
{
	public partial class StateTransition<S>
	{
		public bool Equals(StateTransition<S> other)
		{
			return other != null
				&& EqualityComparer<S>.Default.Equals(mInitState, other.mInitState)
				&& EqualityComparer<S>.Default.Equals(mEndState, other.mEndState);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as StateTransition<S>);
		}
	}
}
