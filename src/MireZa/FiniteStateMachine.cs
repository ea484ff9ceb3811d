// The navigation state machine MainActivity drives: registered transitions, free moves and a back history.
using System.Collections.Generic;

namespace MireZa
{
	public class FiniteStateMachine<S>
	{
		private readonly Dictionary<StateTransition<S>, Callback> mTransitions = new Dictionary<StateTransition<S>, Callback>();
		private readonly Stack<S> mHistory = new Stack<S>();
		private readonly Callback mBack;
		private S mState;

		public FiniteStateMachine(Callback back)
		{
			mBack = back;
		}

		/// <summary>
		/// Registering a pair again replaces its callback.
		/// </summary>
		public void AddTransition(S from, S to, Callback callback)
		{
			mTransitions[new StateTransition<S>(from, to)] = callback;
		}

		public void Initialise(S state)
		{
			mState = state;
			mHistory.Clear();
		}

		/// <summary>
		/// Moves only along a registered transition, and does nothing otherwise. The state is set
		/// before the callback runs, since callbacks advance again from it.
		/// </summary>
		public void Advance(S to)
		{
			Callback callback;
			if (!mTransitions.TryGetValue(new StateTransition<S>(mState, to), out callback))
				return;
			MoveTo(to, callback);
		}

		/// <summary>
		/// Moves from any state, registered or not.
		/// </summary>
		public void AdvanceTo(S to, Callback callback)
		{
			MoveTo(to, callback);
		}

		/// <summary>
		/// Returns to the previous state and calls the back callback once; with no history it
		/// does nothing.
		/// </summary>
		public void Back()
		{
			if (mHistory.Count == 0)
				return;
			mState = mHistory.Pop();
			if (mBack != null)
				mBack();
		}

		public S GetState()
		{
			return mState;
		}

		public S GetPrevState()
		{
			return mHistory.Count > 0 ? mHistory.Peek() : default(S);
		}

		private void MoveTo(S to, Callback callback)
		{
			mHistory.Push(mState);
			mState = to;
			if (callback != null)
				callback();
		}
	}
}
