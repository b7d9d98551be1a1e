/*
 * Describes one sort layer as an id, a layer number, a name and a folder. All four can be changed
 * through properties, and the object can be copied through ICloneable.
 */
using System;

namespace DRADEVIO.SortDataModels.Sort
{
    [Serializable]
    public class SortLayer : ICloneable
    {
        #region "members"
        private string m_Id;
        private int m_Layer;
        private string m_Name;
        private string m_Folder;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SortLayer()
        {
            m_Id = "";
            // Layer starts at 1, not 0, so a new instance reports layer 1 until it is set.
            m_Layer = 1;
            m_Name = "";
            m_Folder = "";
        }

        /// <summary>
        /// Returns a shallow MemberwiseClone that callers cast back to SortLayer. The fields are an
        /// int and immutable strings, so setting a property on the copy leaves the original
        /// unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #region "properties"

        /// <summary>
        /// Id property
        /// </summary>
        public string Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Layer property
        /// </summary>
        public int Layer
        {
            get { return m_Layer; }
            set { m_Layer = value; }
        }

        /// <summary>
        /// Name property
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Folder property
        /// </summary>
        public string Folder
        {
            get { return m_Folder; }
            set { m_Folder = value; }
        }

        #endregion
    }
}
