/*
 * Holds one row of a friend-selection list: a title, an image name and whether the row is a
 * header, with getter and setter methods.
 */
using System;

namespace NorreNex
{
    public class SelectFriendItem
    {
        private string imageName;
        private string title;
        private bool isHeader;

        /// <summary>
        /// isHeader can only be set here, since no setter exists for it.
        /// </summary>
        public SelectFriendItem(string title, string imageName, bool isHeader)
        {
            this.title = title;
            this.imageName = imageName;
            this.isHeader = isHeader;
        }

        public String getTitle()
        {
            return this.title;
        }

        public void setTitle(String title)
        {
            this.title = title;
        }

        public String getImageName()
        {
            return this.imageName;
        }

        public void setImageName(String imageName)
        {
            this.imageName = imageName;
        }

        public Boolean getIsHeader()
        {
            return this.isHeader;
        }

    }
}
