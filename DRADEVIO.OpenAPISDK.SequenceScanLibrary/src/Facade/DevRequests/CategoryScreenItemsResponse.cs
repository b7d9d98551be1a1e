using System;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// Category screen data; the base is built with the Category data type, and the control list
    /// only reaches the message when the result is successful.
    /// </summary>
    public class CategoryScreenItemsResponse : PanelScreenDataResponse
    {
        #region Fields
        
        
        // Members
        private CategoryControlCollection m_CategoryControls;

        #endregion

        /// <summary>
        /// Creates the CategoryScreenItemsResponse instance which represents the category screen items.
        /// </summary>
        public CategoryScreenItemsResponse()
            : base(PanelScreenDataType.Category)
        {
            m_CategoryControls = new CategoryControlCollection();
        }

        /// <summary>
        /// Creates a <see cref="ResGetData"/> object from the category screen items, 
        /// substituting the result of the operation.
        /// </summary>
        /// <returns>The <see cref="ResGetData"/> representing the operation result, detailed error
        /// information and the screen configuration.</returns>
        public override ResGetData ToResGetData()
        {
            ResGetData resGetData = base.ToResGetData();

            // A failed result leaves CategoryList unset, so the device gets only the result and
            // error details from the base.
            if (this.Result)
            {
                resGetData.CategoryList = new CategoryList();

                // Controls are added in collection order, so the device sees the categories in the
                // order the application added them.
                foreach (SequencePanelLibrary.IF.Controls.CategoryControl cc in m_CategoryControls)
                {
                    resGetData.CategoryList.Add(PanelConvert.ToCategory(cc));
                }
            }

            return resGetData;
        }

        /// <summary>
        /// Fills the category screen items from a <see cref="ResGetData"/> object.
        /// </summary>
        /// <param name="source">The <see cref="ResGetData"/> representing the screen data.</param>
        /// <exception cref="ArgumentNullException">The source parameter is null.</exception>
        public override void Parse(ResGetData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Parse(source);

            // Clearing first makes a repeated Parse replace the controls instead of appending to
            // those from an earlier call.
            this.CategoryControls.Clear();

            // An ArraySize of "0" is taken as an empty list, so Category is not enumerated in that
            // case.
            if (source.CategoryList != null && source.CategoryList.ArraySize != "0")
            {
                foreach (IF.Common.CategoryNS.Category cursor in source.CategoryList.Category)
                {
                    m_CategoryControls.Add(PanelConvert.ToCategoryControl(cursor));
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="CategoryControlCollection"/>.
        /// </summary>
        public CategoryControlCollection CategoryControls
        {
            get
            {
                return m_CategoryControls;
            }
        }
    }
}
