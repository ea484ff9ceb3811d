/*
 * Holds the user's friend list and the friends picked for a commitment or a meme.
 */
using System.Collections.Generic;
using MireZa.BL.Contacts;

namespace MireZa.BL.Session
{
    class MyFriends
    {
        public List<UserFriend> Friends { get; set;}
        public List<UserFriend> SelectedFriendsForCommitment { get; set; }
        public List<UserFriend> SelectedFriendForMeme { get; set; }
    }
}
