namespace Branonor.KronoDesk.Service.Common.HtmlUtils.Sgml
{
    /// <summary>
    /// Specifies the content of non-compound content, such as attribute values.
    /// </summary>
    public enum DeclaredContent
    {
        /// <summary>   
        /// Element Default is undefined.   
        /// </summary>
        Default,
        /// <summary>   
        /// Element CDATA declared content (a string of characters that does not include markup).   
        /// </summary>
        CDATA,
        /// <summary>   
        /// Element RCDATA declared content (Replaceable Character Data, a string of characters 
        /// and general entity references that does not include markup).   
        /// </summary>
        RCDATA,
        /// <summary>   
        /// Element EMPTY declared content (the element is prohibited from having contents).   
        /// </summary>
        EMPTY
    }
}
