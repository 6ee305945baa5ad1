using System;

namespace MenuRazor.Models
{
    /// <summary>
    /// Serializing an item also serializes its Children, so Menu must stay serializable too.
    /// </summary>
    [Serializable]
    public class MenuItem
    {
        /// <summary>
        /// ItemId, Type, Url and ObjectId are never set in the home page menu. They keep 0 or null
        /// there.
        /// </summary>
        private long itemId;
        private String text;
        private String type;
        private String url;
        private long objectId;
        /// <summary>
        /// Null means the item has no submenu. It is not created on demand.
        /// </summary>
        private Menu children;
        /// <summary>
        /// False unless set before rendering. Several items could be marked at once, since nothing
        /// clears the others.
        /// </summary>
        private bool selected = false;

        public long ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }

        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        public String Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// URL, в который будет переходить пользователь при выборе данного пункта меню (например ~/&lt;контроллер&gt;/&lt;действие&gt;)
        /// </summary>
        public String Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// Идентификатор объекта, который при необходимости можно передать в контроллер.
        /// </summary>
        public long ObjectId
        {
            get { return objectId; }
            set { objectId = value; }
        }

        /// <summary>
        /// Подменю - потомок данного пункта меню.
        /// </summary>
        public Menu Children
        {
            get { return children; }
            set { children = value; }
        }

        /// <summary>
        /// Признак того, является ли пункт выбранным (т.е. может быть проставлен при прохождении объектов меню перед рендерингом).
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

    }
}
