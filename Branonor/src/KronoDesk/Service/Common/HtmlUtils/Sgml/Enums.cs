/*
 * Declares plain enums for SGML content models and attribute definitions: group connectors, case
 * folding, occurrence counts, attribute types and presence rules. None of them sets explicit
 * values, so each member's number is its position.
 */
using System;

namespace Branonor.KronoDesk.Service.Common.HtmlUtils.Sgml
{
    #region Type Model Group Assertions
    public enum GroupType
    {
        None,
        And,
        Or,
        Sequence
    }

    public enum CaseFolding
    {
        None,
        ToUpper,
        ToLower
    }

    public enum Occurrence
    {
        Required,
        Optional,
        ZeroOrMore,
        OneOrMore
    }

    #endregion
    #region Attribute Definitions

    /// <summary>
    /// Default is zero, so an unset AttributeType field reads as Default.
    /// </summary>
    public enum AttributeType
    {
        Default,
        CDATA,        
        ENTITY,
        ENTITIES,
        ID,
        IDREF,
        IDREFS,
        NAME, 
        NAMES, 
        NMTOKEN, 
        NMTOKENS, 
        NUMBER, 
        NUMBERS, 
        NUTOKEN,  
        NUTOKENS, 
        NOTATION, 
        ENUMERATION
    }

    public enum AttributePresence
    {
        Default,
        Fixed,
        Required,
        Implied
    }
    #endregion
}
