/*
 * Serializable named group of scales whose members are listed in one text field rather than in a
 * list.
 */
using System;

namespace DataClass.Model
{
    [Serializable()]
    public class ScaleCategory
    {
        private long m_ID;
        private string m_CategoryName;
        private string m_ItemIds;

        public ScaleCategory()
        {
            m_ID = 0;
            CategoryName = "";
            // Empty text means no members, but splitting it on ',' still yields one blank entry,
            // which has to be skipped.
            ItemIds = "";
        }

        public long ID { get => m_ID; set => m_ID = value; }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string CategoryName { get => m_CategoryName; set => m_CategoryName = value; }

        /// <summary>
        /// 尺子编号，尺子的编号，以 , 间隔
        /// </summary>
        public string ItemIds { get => m_ItemIds; set => m_ItemIds = value; }    
    }
}
