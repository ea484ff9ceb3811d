/*
 * The main screen flow has 39 states, from loading and Facebook login through home, commitments,
 * memes, settings and legal pages. They are numbered implicitly from 0 in declaration order.
 */
namespace NorreNex
{

    public enum MainStates
    {
        LOADING,
        LANDING,
        FACEBOOK_LOGIN_START,
        FACEBOOK_LOGIN_COMPLETE,

        CHECKFRIENDSFORINVITE,
        HOME,
        PROFILE,
        GROUPCOMMIT,
        CLOSEDCOMMIT,
        INVITE,
        SETTINGS,
        MEMESGALLERY,
        MEMEFRIENDSELECTION,
        MEMECREATION,
        COMMITMENTBALANCE,
        ITEMCOMMITMENTBALANCE,
        REMINDERSELECTION,
        REMINDERMEME,
        SAVEMEME,
        /// <summary>
        /// In declaration order, NEWCOMMITMENTSTEP1 is 19 and the later commitment steps follow at
        /// 20 to 24.
        /// </summary>
        NEWCOMMITMENTSTEP1,
        NEWCOMMITMENTSTEPCHOOSE,
        NEWCOMMITMENTSTEPWITHPAY,
        NEWCOMMITMENTSTEPWITHOUTPAY,
        NEWCOMMITMENTSTEPEXPENSES,
        NEWCOMMITMENTSTEPEXPENSECELL,
        EDITCOMMITMENTS,
        EDITCOMMITMENTSFRIENDS,
        PAYMENTCHECK,
        FRIENDPROFILE,
        NOTIFICATION,
        FACEBOOK_LOGOUT,
        TUTORIAL,
        SELECTFROMGALLERYORSUGESTION,
        SELECTFROMSUGGESTION,
        ABOUT,
        PRIVACY,
        TERMS,
        SHAREMEME,
        /// <summary>
        /// MEMESHAREFRIENDSELECTIONFROMGALLERY is the last state, at 38. Inserting a state earlier
        /// renumbers every state after it.
        /// </summary>
        MEMESHAREFRIENDSELECTIONFROMGALLERY
    }
}
