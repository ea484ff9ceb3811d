/*
 * Declares an empty data class whose only constructor takes no arguments and does nothing.
 */
namespace NorreNex {
	public class CommitmentItemData {
		
		public CommitmentItemData () {
			
		}
	}
}
