/*
 * Declares DiagramKind, with one value per recognised SysML or UML diagram kind plus KIND_OTHERS,
 * and ElementKind, which covers the element kinds of a block diagram.
 */
namespace ModelAnalysis
{
    /// <summary>
    /// 図表の種別 (SAUtil.getDiagramKind が判定する)
    /// </summary>
    public enum DiagramKind
    {
        /// <summary>
        /// This is the first member, so a default DiagramKind value is KIND_OTHERS.
        /// </summary>
        KIND_OTHERS,
        //SysML
        KIND_SYSML_CONTEXT,
        KIND_SYSML_IBD,
        KIND_SYSML_RQ,
        KIND_SYSML_UC,
        KIND_SYSML_BDD,
        KIND_SYSML_PKG,
        KIND_SYSML_ACT,
        KIND_SYSML_SEQ,
        KIND_SYSML_STM,
        KIND_SYSML_PD,
        //UML
        KIND_UML_PKG,
        KIND_UML_CLS,
        KIND_UML_OBJ,
        KIND_UML_CS,
        KIND_UML_CMP,
        KIND_UML_DEP,
        KIND_UML_UC,
        KIND_UML_ACT,
        KIND_UML_STM,
        KIND_UML_COM,
        KIND_UML_SEQ,
        KIND_UML_TM,
        KIND_UML_IO
    }

    /// <summary>
    /// ブロック図の要素の種別
    /// </summary>
    public enum ElementKind
    {
        ELEM_BLOCK,
        ELEM_CLASS,
        ELEM_INTERFACE,
        ELEM_ENUM
    }
}
