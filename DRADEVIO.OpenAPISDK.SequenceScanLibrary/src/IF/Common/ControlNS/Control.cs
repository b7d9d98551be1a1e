/*
 * Describes one control as a set of optional fields: eight text attributes, a Type string, an
 * icon, a custom-screen update setting and ten typed control variants, all starting null. Clone
 * builds a new Control, copying strings by reference and calling Clone on each nested object that
 * is set, so the copy holds those Clone results rather than the original nested objects. Equals
 * walks the same fields in declaration order, stops at the first difference, and treats null as
 * equal only to null.
 */
using System;
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS
{
    /// <summary>
    /// Control 
    /// </summary>
    public class Control
    {
        // Field
        #region Field

        /// <summary>
        /// name
        /// </summary>
        private string m_Name = null;

        /// <summary>
        /// customName
        /// </summary>
        private string m_CustomName = null;

        /// <summary>
        /// message
        /// </summary>
        private string m_Message = null;

        /// <summary>
        /// shortMessage
        /// </summary>
        private string m_ShortMessage = null;

        /// <summary>
        /// id
        /// </summary>
        private string m_ID = null;

        /// <summary>
        /// meaningType
        /// </summary>
        private string m_MeaningType = null;

        /// <summary>
        /// usageType
        /// </summary>
        private string m_UsageType = null;

        /// <summary>
        /// editType
        /// </summary>
        private string m_EditType = null;

        /// <summary>
        /// icon
        /// </summary>
        private IconNS.Icon m_Icon = null;

        /// <summary>
        /// CustomScreenUpdateSetting
        /// </summary>
        private CustomScreenUpdateSetting m_CustomScreenUpdateSetting = null;

        /// <summary>
        /// Type
        /// </summary>
        private string m_Type = null;
        /// <summary>
        /// StringControl
        /// </summary>
        private StringControl m_StringControl = null;

        /// <summary>
        /// NumericControl
        /// </summary>
        private NumericControl m_NumericControl = null;

        /// <summary>
        /// ToggleControl
        /// </summary>
        private ToggleControl m_ToggleControl = null;

        /// <summary>
        /// DateAndTimeControl
        /// </summary>
        private DateAndTimeControl m_DateAndTimeControl = null;

        /// <summary>
        /// TextControl
        /// </summary>
        private TextControl m_TextControl = null;

        /// <summary>
        /// StaticSelectionControl
        /// </summary>
        private StaticSelectionControl m_StaticSelectionControl = null;

        /// <summary>
        /// StaticMultipleSelectionControl
        /// </summary>
        private StaticMultipleSelectionControl m_StaticMultipleSelectionControl = null;

        /// <summary>
        /// DynamicSelectionControl
        /// </summary>
        private DynamicSelectionControl m_DynamicSelectionControl = null;

        /// <summary>
        /// StringSelectionControl
        /// </summary>
        private StringSelectionControl m_StringSelectionControl = null;

        /// <summary>
        /// SearchStringControl
        /// </summary>
        private SearchStringControl m_SearchStringControl = null;

        #endregion

        // Constructor
        #region Constructor-Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Control()
        {
            // Element
            m_Icon = null;
            // Resetting to null matches the field initializers, so a new Control has nothing
            // nested for Clone to copy and compares equal to any other new Control.
            m_CustomScreenUpdateSetting = null;
            // Choice
            m_StringControl = null;
            // Although labelled a choice, each variant has its own field and nothing here or in
            // the setters clears the others, so several variants can be set at once and Clone and
            // Equals handle any mix.
            m_NumericControl = null;
            m_ToggleControl = null;
            m_DateAndTimeControl = null;
            m_TextControl = null;
            m_StaticSelectionControl = null;
            m_StaticMultipleSelectionControl = null;
            m_DynamicSelectionControl = null;
            m_StringSelectionControl = null;
            m_SearchStringControl = null;
        }
        #endregion

        // Method
        #region Method
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Control object</returns>
        public Control Clone()
        {
            Control ret = new Control();

            // Strings are immutable, so sharing the references gives the same result as copying
            // them; only the nested objects need their own Clone.
            ret.Name = m_Name;
            ret.CustomName = m_CustomName;
            ret.Message = m_Message;
            ret.ShortMessage = m_ShortMessage;
            ret.ID = m_ID;
            ret.MeaningType = m_MeaningType;
            ret.UsageType = m_UsageType;
            ret.EditType = m_EditType;
            // A null Icon is skipped, leaving the copy's Icon null from its constructor, so set
            // and unset values both carry over as they are.
            if (m_Icon != null)
            {
                ret.Icon = m_Icon.Clone();
            }
            // The copy gets the update setting's Clone result, never the original reference.
            if (m_CustomScreenUpdateSetting != null)
            {
                ret.CustomScreenUpdateSetting = m_CustomScreenUpdateSetting.Clone();
            }
            // Type is copied as text and does not decide which variants below are cloned; each
            // variant is cloned on its own null check.
            ret.Type = m_Type;

            // Example: with StringControl and NumericControl both set, both checks pass and the
            // copy gets two cloned variants; with none set, all ten are skipped.
            if (m_StringControl != null)
            {
                ret.StringControl = m_StringControl.Clone();
            }
            if (m_NumericControl != null)
            {
                ret.NumericControl = m_NumericControl.Clone();
            }
            if (m_ToggleControl != null)
            {
                ret.ToggleControl = m_ToggleControl.Clone();
            }
            if (m_DateAndTimeControl != null)
            {
                ret.DateAndTimeControl = m_DateAndTimeControl.Clone();
            }
            if (m_TextControl != null)
            {
                ret.TextControl = m_TextControl.Clone();
            }
            if (m_StaticSelectionControl != null)
            {
                ret.StaticSelectionControl = m_StaticSelectionControl.Clone();
            }
            if (m_StaticMultipleSelectionControl != null)
            {
                ret.StaticMultipleSelectionControl = m_StaticMultipleSelectionControl.Clone();
            }
            if (m_DynamicSelectionControl != null)
            {
                ret.DynamicSelectionControl = m_DynamicSelectionControl.Clone();
            }
            if (m_StringSelectionControl != null)
            {
                ret.StringSelectionControl = m_StringSelectionControl.Clone();
            }
            if (m_SearchStringControl != null)
            {
                ret.SearchStringControl = m_SearchStringControl.Clone();
            }
            // Whether the copy Equals its source depends on each nested type's Clone and Equals
            // agreeing; for the string fields it does, since the same references are compared.
            return ret;
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">Control class object</param>
        /// <returns>true or false</returns>
        public bool Equals(Control obj)
        {
            // This overload takes Control and does not override object.Equals or GetHashCode, so
            // code that compares through object, such as a collection using the default comparer,
            // still sees reference equality.
            if (obj != null)
            {
                // Every field follows one rule: a null and non-null pair returns false at once,
                // two nulls count as equal and move on, and two values are compared with Equals.
                if ((m_Name == null && obj.Name != null)
                    || (m_Name != null && obj.Name == null))
                {
                    // Returning here means no field after Name is examined once Name differs.
                    return false;
                }
                else if (m_Name != null && obj.Name != null)
                {
                    // string.Equals is ordinal and case-sensitive, so Name "Ok" and "OK" differ.
                    if (!obj.Name.Equals(m_Name))
                    {
                        return false;
                    }
                }
                // Null and empty text are different: CustomName null against "" fails the first
                // test.
                if ((m_CustomName == null && obj.CustomName != null)
                    || (m_CustomName != null && obj.CustomName == null))
                {
                    return false;
                }
                else if (m_CustomName != null && obj.CustomName != null)
                {
                    if (!obj.CustomName.Equals(m_CustomName))
                    {
                        return false;
                    }
                }
                // Whitespace counts: Message "Done " against "Done" returns false.
                if ((m_Message == null && obj.Message != null)
                    || (m_Message != null && obj.Message == null))
                {
                    return false;
                }
                else if (m_Message != null && obj.Message != null)
                {
                    if (!obj.Message.Equals(m_Message))
                    {
                        return false;
                    }
                }
                // ShortMessage is checked independently of Message, so equal Messages with
                // different ShortMessages still give false.
                if ((m_ShortMessage == null && obj.ShortMessage != null)
                    || (m_ShortMessage != null && obj.ShortMessage == null))
                {
                    return false;
                }
                else if (m_ShortMessage != null && obj.ShortMessage != null)
                {
                    if (!obj.ShortMessage.Equals(m_ShortMessage))
                    {
                        return false;
                    }
                }
                // ID is compared as text, so "01" and "1" are different IDs.
                if ((m_ID == null && obj.ID != null)
                    || (m_ID != null && obj.ID == null))
                {
                    return false;
                }
                else if (m_ID != null && obj.ID != null)
                {
                    if (!obj.ID.Equals(m_ID))
                    {
                        return false;
                    }
                }
                // MeaningType, UsageType and EditType are compared as raw strings; their values
                // are not parsed or checked against any set here.
                if ((m_MeaningType == null && obj.MeaningType != null)
                    || (m_MeaningType != null && obj.MeaningType == null))
                {
                    return false;
                }
                else if (m_MeaningType != null && obj.MeaningType != null)
                {
                    if (!obj.MeaningType.Equals(m_MeaningType))
                    {
                        return false;
                    }
                }
                if ((m_UsageType == null && obj.UsageType != null)
                    || (m_UsageType != null && obj.UsageType == null))
                {
                    return false;
                }
                else if (m_UsageType != null && obj.UsageType != null)
                {
                    if (!obj.UsageType.Equals(m_UsageType))
                    {
                        return false;
                    }
                }
                if ((m_EditType == null && obj.EditType != null)
                    || (m_EditType != null && obj.EditType == null))
                {
                    return false;
                }
                else if (m_EditType != null && obj.EditType != null)
                {
                    if (!obj.EditType.Equals(m_EditType))
                    {
                        return false;
                    }
                }
                // For the icon, Equals is called on obj's Icon with this instance's Icon as the
                // argument, so the result is whatever that nested type's Equals defines.
                if ((m_Icon == null && obj.Icon != null)
                    || (m_Icon != null && obj.Icon == null))
                {
                    return false;
                }
                else if (m_Icon != null && obj.Icon != null)
                {
                    if (!obj.Icon.Equals(m_Icon))
                    {
                        return false;
                    }
                }
                // If one side has an update setting and the other does not, comparison stops here
                // without reaching Type or any variant.
                if ((m_CustomScreenUpdateSetting == null && obj.CustomScreenUpdateSetting != null)
                    || (m_CustomScreenUpdateSetting != null && obj.CustomScreenUpdateSetting == null))
                {
                    return false;
                }
                else if (m_CustomScreenUpdateSetting != null && obj.CustomScreenUpdateSetting != null)
                {
                    if (!obj.CustomScreenUpdateSetting.Equals(m_CustomScreenUpdateSetting))
                    {
                        return false;
                    }
                }
                // Type is compared as plain text after the nested elements and before the
                // variants; two controls with the same Type but different variant fields still
                // differ.
                if ((m_Type == null && obj.Type != null)
                    || (m_Type != null && obj.Type == null))
                {
                    return false;
                }
                else if (m_Type != null && obj.Type != null)
                {
                    if (!obj.Type.Equals(m_Type))
                    {
                        return false;
                    }
                }
                // From here on, both controls must have the same variants non-null: one with only
                // StringControl against one with only NumericControl returns false at this check.
                if ((m_StringControl == null && obj.StringControl != null)
                    || (m_StringControl != null && obj.StringControl == null))
                {
                    return false;
                }
                else if (m_StringControl != null && obj.StringControl != null)
                {
                    if (!obj.StringControl.Equals(m_StringControl))
                    {
                        return false;
                    }
                }
                // Because checks stop at the first difference, a mismatch in an earlier field
                // means the variant Equals calls below never run.
                if ((m_NumericControl == null && obj.NumericControl != null)
                    || (m_NumericControl != null && obj.NumericControl == null))
                {
                    return false;
                }
                else if (m_NumericControl != null && obj.NumericControl != null)
                {
                    if (!obj.NumericControl.Equals(m_NumericControl))
                    {
                        return false;
                    }
                }
                if ((m_ToggleControl == null && obj.ToggleControl != null)
                    || (m_ToggleControl != null && obj.ToggleControl == null))
                {
                    return false;
                }
                else if (m_ToggleControl != null && obj.ToggleControl != null)
                {
                    if (!obj.ToggleControl.Equals(m_ToggleControl))
                    {
                        return false;
                    }
                }
                // Example: with equal text fields and only DateAndTimeControl set on both sides,
                // the result rests on DateAndTimeControl.Equals, since every other variant pair is
                // null and null.
                if ((m_DateAndTimeControl == null && obj.DateAndTimeControl != null)
                    || (m_DateAndTimeControl != null && obj.DateAndTimeControl == null))
                {
                    return false;
                }
                else if (m_DateAndTimeControl != null && obj.DateAndTimeControl != null)
                {
                    if (!obj.DateAndTimeControl.Equals(m_DateAndTimeControl))
                    {
                        return false;
                    }
                }
                if ((m_TextControl == null && obj.TextControl != null)
                    || (m_TextControl != null && obj.TextControl == null))
                {
                    return false;
                }
                else if (m_TextControl != null && obj.TextControl != null)
                {
                    if (!obj.TextControl.Equals(m_TextControl))
                    {
                        return false;
                    }
                }
                // StaticSelectionControl and StaticMultipleSelectionControl are separate fields,
                // so a control using one is not equal to an otherwise identical control using the
                // other.
                if ((m_StaticSelectionControl == null && obj.StaticSelectionControl != null)
                    || (m_StaticSelectionControl != null && obj.StaticSelectionControl == null))
                {
                    return false;
                }
                else if (m_StaticSelectionControl != null && obj.StaticSelectionControl != null)
                {
                    if (!obj.StaticSelectionControl.Equals(m_StaticSelectionControl))
                    {
                        return false;
                    }
                }
                if ((m_StaticMultipleSelectionControl == null && obj.StaticMultipleSelectionControl != null)
                    || (m_StaticMultipleSelectionControl != null && obj.StaticMultipleSelectionControl == null))
                {
                    return false;
                }
                else if (m_StaticMultipleSelectionControl != null && obj.StaticMultipleSelectionControl != null)
                {
                    if (!obj.StaticMultipleSelectionControl.Equals(m_StaticMultipleSelectionControl))
                    {
                        return false;
                    }
                }
                if ((m_DynamicSelectionControl == null && obj.DynamicSelectionControl != null)
                    || (m_DynamicSelectionControl != null && obj.DynamicSelectionControl == null))
                {
                    return false;
                }
                else if (m_DynamicSelectionControl != null && obj.DynamicSelectionControl != null)
                {
                    if (!obj.DynamicSelectionControl.Equals(m_DynamicSelectionControl))
                    {
                        return false;
                    }
                }
                // StringSelectionControl is also separate from StringControl; a control with
                // StringControl set does not equal one with StringSelectionControl set instead.
                if ((m_StringSelectionControl == null && obj.StringSelectionControl != null)
                    || (m_StringSelectionControl != null && obj.StringSelectionControl == null))
                {
                    return false;
                }
                else if (m_StringSelectionControl != null && obj.StringSelectionControl != null)
                {
                    if (!obj.StringSelectionControl.Equals(m_StringSelectionControl))
                    {
                        return false;
                    }
                }
                // This is the last of the 21 field checks; reaching the return below means all of
                // them matched.
                if ((m_SearchStringControl == null && obj.SearchStringControl != null)
                    || (m_SearchStringControl != null && obj.SearchStringControl == null))
                {
                    return false;
                }
                else if (m_SearchStringControl != null && obj.SearchStringControl != null)
                {
                    if (!obj.SearchStringControl.Equals(m_SearchStringControl))
                    {
                        return false;
                    }
                }
                // Two controls whose fields are all null also reach this line and compare equal.
                return true;
            }
            // Only a null argument lands here, so a Control never equals null.
            return false;
        }
        #endregion

        // Property
        #region Property

        /// <summary>
        /// Gets and sets Name prop
        /// </summary>
        public string Name
        {
            get
            {
                // Returns the stored reference, which is null until a value is assigned.
                return m_Name;
            }
            set
            {
                // No validation or trimming: the value, including null or "", is stored as given
                // and later compared exactly by Equals.
                m_Name = value;
            }
        }

        /// <summary>
        /// Gets and sets CustomName prop
        /// </summary>
        public string CustomName
        {
            get
            {
                return m_CustomName;
            }
            set
            {
                m_CustomName = value;
            }
        }

        /// <summary>
        /// Gets and sets Message prop
        /// </summary>
        public string Message
        {
            get
            {
                return m_Message;
            }
            set
            {
                m_Message = value;
            }
        }

        /// <summary>
        /// Gets and sets ShortMessage prop
        /// </summary>
        public string ShortMessage
        {
            get
            {
                return m_ShortMessage;
            }
            set
            {
                // Independent of Message; setting one leaves the other unchanged.
                m_ShortMessage = value;
            }
        }

        /// <summary>
        /// Gets and sets ID prop
        /// </summary>
        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                // ID is not checked for uniqueness here, so two controls may carry the same ID.
                m_ID = value;
            }
        }

        /// <summary>
        /// Gets and sets MeaningType prop
        /// </summary>
        public string MeaningType
        {
            get
            {
                return m_MeaningType;
            }
            set
            {
                // Any string is accepted; no set of allowed values is checked.
                m_MeaningType = value;
            }
        }

        /// <summary>
        /// Gets and sets UsageType prop
        /// </summary>
        public string UsageType
        {
            get
            {
                return m_UsageType;
            }
            set
            {
                m_UsageType = value;
            }
        }

        /// <summary>
        /// Gets and sets EditType prop
        /// </summary>
        public string EditType
        {
            get
            {
                return m_EditType;
            }
            set
            {
                m_EditType = value;
            }
        }

        /// <summary>
        /// Gets and sets Icon prop
        /// </summary>
        public IconNS.Icon Icon
        {
            get
            {
                // Returns the held instance, not a copy, so edits through it change this Control.
                return m_Icon;
            }
            set
            {
                // The caller's object reference is kept, so later changes to that Icon show
                // through this Control; Clone is what yields a separate copy.
                m_Icon = value;
            }
        }

        /// <summary>
        /// Gets and sets CustomScreenUpdateSetting prop
        /// </summary>
        public CustomScreenUpdateSetting CustomScreenUpdateSetting
        {
            get
            {
                return m_CustomScreenUpdateSetting;
            }
            set
            {
                // The reference is stored as given, like Icon; a Clone of this Control holds the
                // setting's own Clone result instead.
                m_CustomScreenUpdateSetting = value;
            }
        }

        /// <summary>
        /// Gets and sets Type prop
        /// </summary>
        public string Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                // Changing Type does not set or clear any variant field.
                m_Type = value;
            }
        }
        /// <summary>
        /// Gets and sets StringControl prop
        /// </summary>
        public StringControl StringControl
        {
            get
            {
                // A null result means this variant is absent from the control.
                return m_StringControl;
            }
            set
            {
                // Assigning a variant leaves the other nine untouched; a control can hold several
                // at once.
                m_StringControl = value;
            }
        }

        /// <summary>
        /// Gets and sets NumericControl prop
        /// </summary>
        public NumericControl NumericControl
        {
            get
            {
                return m_NumericControl;
            }
            set
            {
                m_NumericControl = value;
            }
        }

        /// <summary>
        /// Gets and sets ToggleControl prop
        /// </summary>
        public ToggleControl ToggleControl
        {
            get
            {
                return m_ToggleControl;
            }
            set
            {
                m_ToggleControl = value;
            }
        }

        /// <summary>
        /// Gets and sets DateAndTimeControl prop
        /// </summary>
        public DateAndTimeControl DateAndTimeControl
        {
            get
            {
                return m_DateAndTimeControl;
            }
            set
            {
                // The reference is kept as given, so the same DateAndTimeControl may be shared by
                // several controls unless Clone is used.
                m_DateAndTimeControl = value;
            }
        }

        /// <summary>
        /// Gets and sets TextControl prop
        /// </summary>
        public TextControl TextControl
        {
            get
            {
                return m_TextControl;
            }
            set
            {
                m_TextControl = value;
            }
        }

        /// <summary>
        /// Gets and sets StaticSelectionControl prop
        /// </summary>
        public StaticSelectionControl StaticSelectionControl
        {
            get
            {
                return m_StaticSelectionControl;
            }
            set
            {
                m_StaticSelectionControl = value;
            }
        }

        /// <summary>
        /// Gets and sets StaticMultipleSelectionControl prop
        /// </summary>
        public StaticMultipleSelectionControl StaticMultipleSelectionControl
        {
            get
            {
                return m_StaticMultipleSelectionControl;
            }
            set
            {
                m_StaticMultipleSelectionControl = value;
            }
        }

        /// <summary>
        /// Gets and sets DynamicSelectionControl prop
        /// </summary>
        public DynamicSelectionControl DynamicSelectionControl
        {
            get
            {
                return m_DynamicSelectionControl;
            }
            set
            {
                m_DynamicSelectionControl = value;
            }
        }

        /// <summary>
        /// Gets and sets StringSelectionControl prop
        /// </summary>
        public StringSelectionControl StringSelectionControl
        {
            get
            {
                return m_StringSelectionControl;
            }
            set
            {
                m_StringSelectionControl = value;
            }
        }

        /// <summary>
        /// Gets and sets SearchStringControl prop
        /// </summary>
        public SearchStringControl SearchStringControl
        {
            get
            {
                return m_SearchStringControl;
            }
            set
            {
                // Setting null removes the variant: Clone then skips it, and Equals requires the
                // other control's SearchStringControl to be null as well.
                m_SearchStringControl = value;
            }
        }

        #endregion
    }
}
