/*
 * Declares two enums: the internal State, listing parser states from Initial to Eof, and
 * LiteralType, distinguishing CDATA, SDATA and PI literals.
 */
namespace Branonor.KronoDesk.Service.Common.HtmlUtils.Sgml
{
    using System.Xml.Schema;

    #region SgmlParser

    enum State
    {
        Initial,
        Markup,
        EndTag,
        Attr,
        AttrValue,
        Text,
        PartialTag,
        AutoClose, 
        CData,
        PartialText,
        PseudoStartTag,
        Eof
    }

    public enum LiteralType
    {
        CDATA,
        SDATA,
        PI
    }

    #endregion
}
