using System;

namespace NorreNex
{
    /// <summary>
    /// One side-menu row. imageName is a URL for header rows and a drawable name for other rows.
    /// </summary>
    public class MenuItemData
    {
        private String imageName;
        private String title;
        private Boolean isHeader;

        public MenuItemData(String title, String imageName, bool isHeader)
        {
            this.title = title;
            this.imageName = imageName;
            this.isHeader = isHeader;
        }

        public String getTitle()
        {
            return title;
        }

        public void setTitle(String title)
        {
            this.title = title;
        }

        public String getImageName()
        {
            return imageName;
        }

        public void setImageName(String imageName)
        {
            this.imageName = imageName;
        }

        public Boolean getIsHeader()
        {
            return isHeader;
        }
    }

}
