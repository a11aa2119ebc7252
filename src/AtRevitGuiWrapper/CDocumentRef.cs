namespace AtRevitGuiWrapper
{
    /// <summary>
    /// Reads the native document from the shared draw context once, when the object is created.
    /// </summary>
    public class CDocumentRef
    {
        /// <summary>
        /// Set by the field initializer, so it points at whichever document the draw context held
        /// at construction.
        /// </summary>
        unsafe private CAtRevitDoc* m_pDoc = Module1.GetRevitDoc(Module1.GetDrawContext());

        public CDocumentRef()
        {
        }

        /// <summary>
        /// Returns the native unit enum as a plain int.
        /// </summary>
        unsafe public int CurrentUnitType()
        {
            return Module1.GetCurrentUnitType(m_pDoc);
        }

        /// <summary>
        /// The display name of that unit, as the document gives it.
        /// </summary>
        unsafe public string CurrentUnitTypeStr()
        {
            return new string(Module1.GetCurrentUnitTypeStr(m_pDoc));
        }
    }
}
