/*
 * Collects the string keys the add-in compares against EA data. These cover diagram types and
 * metatypes, element and connector metatypes, stereotypes, tag names, port direction values, and
 * the application name used as a dialog caption. All of them are internal static readonly strings,
 * and DocumentCreator compares them with string.Equals, which matches exact, case-sensitive text.
 */
using System;

namespace ModelAnalysis
{
    /// <summary>
    /// 定数定義
    /// </summary>
    public class IConst_SA
    {
        /// <summary>
        /// All members are static, so an instance made with this constructor holds nothing.
        /// </summary>
        public IConst_SA()
        {
        }

        /// <summary>
        /// This is used as the MessageBox caption in Connector.EA_MenuClick.
        /// </summary>
        internal static readonly string APP_NAME = "ModelAnalysis";

        //図表の種別
        internal static readonly string DIAGRAM_METATYPE_REQ = "Requirement";          //要件図
		/// <summary>
		/// The DIAGRAM_METATYPE_ values hold metatype names such as BlockDefinition, while the
		/// DIAGRAM_TYPE_ values below hold type names such as Logical. Texts can repeat across the
		/// two groups, for example Package appears in both.
		/// </summary>
		internal static readonly string DIAGRAM_METATYPE_UC  = "UseCase";              //ユースケース図
        internal static readonly string DIAGRAM_METATYPE_BDD = "BlockDefinition";      //ブロック定義図
        internal static readonly string DIAGRAM_METATYPE_PKG = "Package";              //パッケージ図
        internal static readonly string DIAGRAM_METATYPE_SEQ = "Sequence";             //シークエンス図
        internal static readonly string DIAGRAM_METATYPE_ACT = "Activity";             //アクティビティ図
        internal static readonly string DIAGRAM_METATYPE_STM = "StateMachine";         //ステートチャート図
        internal static readonly string DIAGRAM_METATYPE_PD  = "Parametric";           //パラメトリック図
        internal static readonly string DIAGRAM_METATYPE_IBD = "InternalBlock";      // Internal Block

        //構造図種別
        internal static readonly string DIAGRAM_TYPE_PKG = "Package";               //パッケージ図
		internal static readonly string DIAGRAM_TYPE_CLS = "Logical";              //クラス図/ブロック図
        internal static readonly string DIAGRAM_TYPE_OBJ = "Object";                //オブジェクト図
        internal static readonly string DIAGRAM_TYPE_CS  = "CompositeStructure";        //複合構造図
        internal static readonly string DIAGRAM_TYPE_CMP = "Component";             //コンポーネント図
        internal static readonly string DIAGRAM_TYPE_DEP = "Deployment";            //配置図
        //振る舞い図種別
        internal static readonly string DIAGRAM_TYPE_UC  = "Use Case";                  //ユースケース図
        internal static readonly string DIAGRAM_TYPE_ACT = "Activity";              //アクティビティ図
        internal static readonly string DIAGRAM_TYPE_STM = "Statechart";            //ステートチャート図

        internal static readonly string DIAGRAM_TYPE_COM = "Collaboration";         //コミュニケーション図
        internal static readonly string DIAGRAM_TYPE_SEQ = "Sequence";              //シーケンス図
        internal static readonly string DIAGRAM_TYPE_TM  = "Timing";            　　//タイミング図
        internal static readonly string DIAGRAM_TYPE_IO  = "InteractionOverview";       //相互作用の概観図
        /// <summary>
        /// DIAGRAM_TYPE_CS and DIAGRAM_TYPE_IBD share the text CompositeStructure, so a type
        /// comparison alone cannot tell these two diagram kinds apart. The use-case type text also
        /// contains a space, unlike DIAGRAM_METATYPE_UC.
        /// </summary>
        internal static readonly string DIAGRAM_TYPE_IBD = "CompositeStructure";            //内部ブロック図
		//その他
		internal static readonly string DIAGRAM_TYPE_REQ = "Custom";              //要件図
		/// <summary>
		/// FTA has both a type value, Analysis, and the metatype value FTA_Diagram below, whereas
		/// requirement diagrams use the type text Custom.
		/// </summary>
		internal static readonly string DIAGRAM_TYPE_FTA = "Analysis";             //FTA

        internal static readonly string DIAGRAM_METATYPE_FTA = "FTA_Diagram";      //FTA

		// エレメントタイプ
		internal static readonly string METATYPE_PORT			= "Port";					// ポート
		/// <summary>
		/// DocumentCreator.parseProperty treats these two differently. A Port takes its direction
		/// from a FlowProperty of its type, and a FlowPort from its own direction tag.
		/// </summary>
		internal static readonly string METATYPE_FLOWPORT		= "FlowPort";				// フローポート
		/// <summary>
		/// RequiredInterface and ProvidedInterface children of a port become interface rows marked
		/// Req and Pro.
		/// </summary>
		internal static readonly string METATYPE_REQIF			= "RequiredInterface";		// 要求インターフェース
		internal static readonly string METATYPE_PROIF			= "ProvidedInterface";		// 提供インターフェース
        internal static readonly string METATYPE_FLOW_PROPERTY  = "FlowProperty";           // フロープロパティ
        /// <summary>
        /// Both Part and Object qualify for context rows, and Object is also the text of
        /// DIAGRAM_TYPE_OBJ.
        /// </summary>
        internal static readonly string METATYPE_PART           = "Part";                   // パート
        internal static readonly string METATYPE_OBJECT         = "Object";                   // オブジェクト

        //ブロック
		internal static readonly string METATYPE_BLOCK			= "Block";					// ブロック
		/// <summary>
		/// Block, Class and Interface go to parseBlock, while Enumeration is checked first by the
		/// caller and routed to parseEnum.
		/// </summary>
		internal static readonly string METATYPE_CLASS			= "Class";					// クラス
		internal static readonly string METATYPE_INTERFACE		= "Interface";				// インターフェース
        internal static readonly string METATYPE_ENUM           = "Enumeration";            // Enumeration

        internal static readonly string METATYPE_REQUIREMENT    = "Requirement";            // 要件
        internal static readonly string METATYPE_USECASE        = "UseCase";                // ユースケース
        /// <summary>
        /// This is compared with a connector's MetaType to collect parent names into a block's
        /// Derived text.
        /// </summary>
        internal static readonly string METATYPE_GENERALIZATION = "Generalization";         // 汎化
		internal static readonly string METATYPE_SATISFY		= "Satisfy";				// 充足
		internal static readonly string METATYPE_DEPENDENCY		= "Dependency";				// 依存


		// ステレオタイプ
		internal static readonly string STEREOTYPE_CONTEXT_DIAGRAM  = "contextdiagram";			// コンテキスト図
		internal static readonly string STEREOTYPE_REFINE			= "refine";					// 詳細化
        internal static readonly string STEREOTYPE_DERIVE           = "derivereqt";             // 派生
		internal static readonly string STEREOTYPE_SATISFY			= "satisfy";				// 充足
		internal static readonly string STEREOTYPE_HARDWARE			= "hardware";				// ハードウェア
		internal static readonly string STEREOTYPE_SOFTWARE			= "software";				// ソフトウェア
		
		// タグ付き値
		internal static readonly string TAG_DIRECTION				= "direction";				// 方向
		internal static readonly string TAG_ID						= "id";						// 要件ID
		internal static readonly string TAG_TEXT					= "text";					// 要件テキスト
		
		// 方向
		internal static readonly string DIR_IN						= "in";						// in
		/// <summary>
		/// checkPortDir swaps in and out when isConjugated is "-1", and a Port copies inout and
		/// none unchanged.
		/// </summary>
		internal static readonly string DIR_OUT						= "out";					// out
		internal static readonly string DIR_INOUT					= "inout";					// inout
		internal static readonly string DIR_NONE					= "none";					// none
        /// <summary>
        /// inoutC is written for FlowPorts that are bidirectional or have no resolvable type, and a
        /// plain Port never receives it.
        /// </summary>
        internal static readonly string DIR_INOUT_C = "inoutC";// 宣言

	} 
}
