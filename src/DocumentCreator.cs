/*
 * Builds a Word document from diagrams the user picks. generateDoc first walks every model package
 * recursively, collecting diagrams from packages and nested elements into diagramList_, then shows
 * a selection dialog. For each chosen diagram it exports an EMF image under the settings path and,
 * when detail is requested, fills the DiagramParam with context, block, enumeration or property
 * rows according to the diagram kind. WordUtil then writes the document from the parameter list,
 * after which the EMF files are deleted. The parse methods are static and only append to lists
 * held by the DiagramParam they receive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using EA;
using ModelAnalysis.Util;
using ModelAnalysis.Param;

namespace ModelAnalysis
{
	/// <summary>
    /// ドキュメント出力クラス
	/// </summary>
	public class DocumentCreator
	{

		// 図表リスト
		private List<Diagram> diagramList_ = new List<Diagram>();

		/// <summary>
		/// ドキュメント出力
		/// </summary>
		/// <param name="repository">EAリポジトリ</param>
		/// <returns>true;正常終了</returns>
		public bool generateDoc(Repository repository)
		{
            //リストの初期化

            diagramList_.Clear();
            
            // The list was cleared just above, so repeated calls on one instance don't accumulate
            // diagrams from earlier runs.
            retreiveDiagramFromPackage(repository);
			// 図番選択ダイアログ
			SelectDialogFrm selectDialogFrm = new SelectDialogFrm();
			// The dialog receives the full collected list and hands back its choice as
			// DiagramList, and only IsOk decides whether generation goes on.
			selectDialogFrm.DiagramModelList = diagramList_;
			selectDialogFrm.ShowDialog();
			if(false == selectDialogFrm.IsOk)
			{
				// Nothing has been exported or written yet when the dialog is not confirmed.
				return false;
			}

            // Every EMF path written is collected here so that all of them can be deleted once the
            // Word file exists.
            List<string> outPutFilelist = new	List<string>();

			string targetFile = selectDialogFrm.TargetFile;
			List<DiagramParam> paramList = selectDialogFrm.DiagramList;

			// パラメータ解析
			string imagedir = SAUtil.GetSettingPath();
			for(int i=0 ; paramList.Count > i ; i++)
			{
				DiagramParam param = paramList[i];
                Diagram diagram = param.Diagram;

                // 図をexportしてドキュメントに貼り付ける
                this.exportDiagramImage(diagram, repository);

                // EAの保存ファイルはEMF形式でWordドキュメント貼り付け用に`EMFファイルのパスを生成
                string emfImagePath = System.IO.Path.Combine(imagedir, diagram.DiagramGUID + ".emf");
                // This path is built the same way exportDiagramImage builds it, from the settings
                // path, the diagram GUID and ".emf", so the two must stay in step for the Word
                // step to find the image.
                outPutFilelist.Add(emfImagePath);
                // TargetFig tells WordUtil which image file belongs to this diagram.
                param.TargetFig = emfImagePath;

				// ビュー単位にオブジェクト取得
				if(true == param.IsDetail)
				{
					// 構造図詳細解析
					IDualCollection objectList =  diagram.DiagramObjects;
					for(short j=0 ; objectList.Count > j ; j++)
					{
						// Each diagram object is resolved to its model element by ElementID, and
						// the Kind chosen in the dialog decides which parser sees that element.
						DiagramObject diagObject = (DiagramObject)objectList.GetAt(j);
						Element target = repository.GetElementByID(diagObject.ElementID);
						if(param.Kind == DiagramKind.KIND_SYSML_CONTEXT)
						{
							// コンテキスト図
							if(false == parseContext(repository, param, target))
							{
								// parseContext returns false for parts or objects stereotyped
								// system, which stay out of the context table.
								continue;
							}
						}
						else if(param.Kind == DiagramKind.KIND_SYSML_BDD || param.Kind == DiagramKind.KIND_UML_CLS)
						{
							// BDD解析
							if(target.MetaType.Equals(IConst_SA.METATYPE_ENUM))
							{
								// Enumeration
								parseEnum(repository, param, target);
							}
							else
							{
								// Class and block diagrams send every non-enumeration element
								// here, and parseBlock itself ignores anything that is not a
								// block, class or interface.
								parseBlock(repository, param, target);
							}
						}
						else if(param.Kind == DiagramKind.KIND_SYSML_IBD)
						{
							// IBD解析
							parseProperty(repository, param, target);
						}
					}
				}
			}

			// 図表を生成する
            WordUtil.createNewWord(targetFile, paramList);

            // emfファイルを削除
            if (0 < outPutFilelist.Count)
            {
                // The files are deleted only after WordUtil has built the document, because the
                // document is made from these images.
                foreach (string filePath in outPutFilelist)
                {
                    //画像キャプチャファイルの削除
                    File.Delete(filePath);
                }
            }


            // Reaching this point means the dialog was confirmed, because errors raised above
            // leave as exceptions rather than as a false result.
            return true;
		}

        /// <summary>
        /// プロパティ解析
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="param"></param>
        /// <param name="target"></param>
        private static void parseProperty(Repository repository, DiagramParam param, Element target)
		{
			// パート
			if(target.MetaType.Equals(IConst_SA.METATYPE_PART))
			{
				// Only Part elements produce rows. MiscData(0) holds a GUID used to look up the
				// part's type, and a missing or empty GUID leaves Type unset.
				Element refObject = null;
				string strGuid = target.get_MiscData(0);
				if(null != strGuid && 0 < strGuid.Length)
				{
					refObject = repository.GetElementByGuid(strGuid);
				}
				PropertyParam propertyParam = new PropertyParam();
				propertyParam.Name = target.Name;
				if(null != refObject)
				{
					propertyParam.Type = DocCrUtil.getElementName(refObject);
				}
				propertyParam.Desc = target.Notes;
				// The property row is added before its ports are filled, and the list holds the
				// same object, so the ports added below appear in it.
				param.getPropertyList().Add(propertyParam);

				// ポート取得
				foreach(Element port in target.Elements)
				{
					// Only Port and FlowPort children become port rows, and other nested elements
					// are skipped.
					if(!port.MetaType.Equals(IConst_SA.METATYPE_PORT) && !port.MetaType.Equals(IConst_SA.METATYPE_FLOWPORT))
					{
						 continue;
					}

					PortParam portParam = new PortParam();
					propertyParam.getPortList().Add(portParam);

					portParam.Name = DocCrUtil.getElementName(port);
					portParam.Desc = port.Notes;

					Element portType = null;
					if(null != port.get_MiscData(0) && 0 != port.get_MiscData(0).Length)
					{
						portType = repository.GetElementByGuid(port.get_MiscData(0));
					}
					// Without a resolvable type the direction is preset to none. The branches
					// below may overwrite it, and an untyped FlowPort, for example, becomes
					// inoutC.
					if(null == portType)
					{
						portParam.Direction = IConst_SA.DIR_NONE;
					}
					else
					{
						portParam.Type = DocCrUtil.getElementName(portType);
					}

					if(port.MetaType.Equals(IConst_SA.METATYPE_PORT))
					{
						if(null != portType)
						{
							// 宣言側から方向を取得
							string dir = null;
							// For a Port, the direction comes from the direction tag of the first
							// FlowProperty on the port's type, and later FlowProperties are
							// ignored.
							foreach(Element prop in portType.Elements)
							{
								if(prop.MetaType.Equals(IConst_SA.METATYPE_FLOW_PROPERTY))
								{
									dir = DocCrUtil.getTagInfo(prop, IConst_SA.TAG_DIRECTION);
									break;
								}
							}
							if(null != dir)
							{
								// inout and none are copied unchanged, and only in and out depend
								// on the port's isConjugated value.
								if(dir.Equals(IConst_SA.DIR_INOUT) || dir.Equals(IConst_SA.DIR_NONE) )
								{
									portParam.Direction = dir;
								}
								else
								{
									// 割り当て側から方向を取得
									string strDir = null;
									// isConjugated is looked up by name among the custom
									// properties. If it is absent, strDir stays null and
									// checkPortDir leaves Direction untouched.
									foreach(CustomProperty property in port.CustomProperties)
									{
										if(property.Name.Equals("isConjugated"))
										{
											strDir = property.Value;
											break;
										}
									}
									checkPortDir(dir, strDir, portParam);
								}
							}
						}
					}
					else if(port.MetaType.Equals(IConst_SA.METATYPE_FLOWPORT))
					{
                        if (null == portType)
                        {
                            // 双方向
                            portParam.Direction = IConst_SA.DIR_INOUT_C;
                        }
                        else
                        {
                            // A typed FlowPort takes its direction from its own direction tag
                            // rather than from a flow property of its type.
                            string strDir = DocCrUtil.getTagInfo(port, IConst_SA.TAG_DIRECTION);
                            // A FlowPort's inout is written as inoutC, whereas a plain Port keeps
                            // inout.
                            if (strDir.Equals(IConst_SA.DIR_INOUT))
                            {
                                // 双方向
                                portParam.Direction = IConst_SA.DIR_INOUT_C;
                            }
                            else
                            {
                                // 割り当て側から方向を取得
                                string strDir2 = null;
                                foreach (CustomProperty property in port.CustomProperties)
                                {
                                    if (property.Name.Equals("isConjugated"))
                                    {
                                        strDir2 = property.Value;
                                        break;
                                    }
                                }
                                checkPortDir(strDir, strDir2, portParam);
                            }
                        }
					}

					// インターフェース
					foreach(Element objectItf in port.Elements)
					{
						// Required and provided interfaces nested under the port become interface
						// rows marked Req or Pro.
						if(objectItf.MetaType.Equals(IConst_SA.METATYPE_REQIF) || objectItf.MetaType.Equals(IConst_SA.METATYPE_PROIF))
						{
							InterfaceParam itfParam = new InterfaceParam();
							itfParam.Name = DocCrUtil.getElementName(objectItf);
							if(objectItf.MetaType.Equals(IConst_SA.METATYPE_REQIF))
							{
								itfParam.Direction = "Req";
							}
							else
							{
								itfParam.Direction = "Pro";
							}
							portParam.getInterfaceList().Add(itfParam);
						}
					}
				}
			}
		}
		/// <summary>
		/// Turns the declared direction and the isConjugated text into in or out. "-1" swaps the
		/// direction and any other value keeps it, so dir "in" with "-1" gives out, while dir "out"
		/// with "0" also gives out. A null strDir leaves Direction untouched, and a dir other than
		/// in or out keeps outputDir at 0, which gives in.
		/// </summary>
		private static void checkPortDir(string dir, string strDir, PortParam portParam)
		{
			if(null == strDir)
			{
				return;
			}
			// in/out/none出力
			int outputDir = 0;	// 0:in, 1:out
			if(strDir.Equals("-1"))
			{
				if(dir.Equals(IConst_SA.DIR_IN))
				{
					outputDir = 1;
				}
				else if(dir.Equals(IConst_SA.DIR_OUT))
				{
					outputDir = 0;
				}
			}
			else
			{
				if(dir.Equals(IConst_SA.DIR_IN))
				{
					outputDir = 0;
				}
				else if(dir.Equals(IConst_SA.DIR_OUT))
				{
					outputDir = 1;
				}
			}
			if(outputDir == 1)
			{
				portParam.Direction = IConst_SA.DIR_OUT;
			}
			else if(outputDir == 0)
			{
                portParam.Direction = IConst_SA.DIR_IN;
			}
		}

		/// <summary>
		/// コンテキスト解析
		/// </summary>
		/// <param name="repository">リポジトリ</param>
		/// <param name="param">パラメータ</param>
		/// <param name="target">エレメント</param>
		/// <returns></returns>
		private static bool parseContext(Repository repository, DiagramParam param, Element target)
		{
			// Only Part and Object elements become context rows. Other element types return true
			// without adding anything, so the caller's loop goes on.
			if(target.MetaType.Equals(IConst_SA.METATYPE_PART) || target.MetaType.Equals(IConst_SA.METATYPE_OBJECT))
			{
				// 「system」スモールパッケージの対象は除外
				if(true == SAUtil.checkStereoType("system", target))
				{
					// Elements stereotyped system are left out and reported with false.
					return false;
				}

				Element type = null;
				// A Part resolves its type through the GUID in MiscData(0), and an Object through
				// ClassifierID.
				if(target.MetaType.Equals(IConst_SA.METATYPE_PART))
				{
                   // EA>MiscDataにClassifierのGUIDが保存されているか判定
					string strGuid = target.get_MiscData(0);
					if(null != strGuid && 0 < strGuid.Length)
					{
						// 外部ファイル上のパート
						type = repository.GetElementByGuid(strGuid);
					}
				}
				else
				{
					type = repository.GetElementByID(target.ClassifierID);
				}
				ContextParam contextParam = new ContextParam();
				if(null == type)
				{
					contextParam.Name = DocCrUtil.getElementName(target);
				}
				else
				{
					// With a type, the row name is the instance name and the type name joined by
					// "::". Without a type, only the instance name is used.
					contextParam.Name = DocCrUtil.getElementName(target) + "::" + DocCrUtil.getElementName(type);
				}
				contextParam.Desc = target.Notes;
				param.getContextList().Add(contextParam);
			}
			return true;
		}

		/// <summary>
		/// ブロック図解析
		/// </summary>
		/// <param name="repository"></param>
		/// <param name="param"></param>
		/// <param name="target"></param>
		private static void parseBlock(Repository repository, DiagramParam param, Element target)
		{
			BlockParam blockParam = new BlockParam();
			// Blocks, classes and interfaces are accepted. Any other metatype returns before a row
			// is added, so no partial row reaches the list.
			if( target.MetaType.Equals(IConst_SA.METATYPE_BLOCK))
			{
				blockParam.Kind = ElementKind.ELEM_BLOCK;
			}
			else if(target.MetaType.Equals(IConst_SA.METATYPE_CLASS))
			{
				blockParam.Kind = ElementKind.ELEM_CLASS;
			}
			else if(target.MetaType.Equals(IConst_SA.METATYPE_INTERFACE))
			{
				blockParam.Kind = ElementKind.ELEM_INTERFACE;
			}
			else
			{
				return;
			}

			// The row is added first and filled afterwards, and because the list holds the same
			// object, the later assignments appear in it.
			param.getBlockList().Add(blockParam);

			blockParam.Name = DocCrUtil.getElementName(target);
			blockParam.Desc = target.Notes;

			// Unit名取得
            IDualCollection conList = target.Connectors;
			for(short i=0 ; conList.Count > i ; i++)
			{
				EA.Connector connector = (EA.Connector)conList.GetAt(i);
				// Only generalizations where this element is the client count, and each supplier
				// name is appended to Derived. After the first, a ", " separator goes in, so
				// parents named A and B give "A, B".
				if(connector.MetaType.Equals(IConst_SA.METATYPE_GENERALIZATION)
				   && connector.ClientID == target.ElementID)
				{
					Element parent = repository.GetElementByID(connector.SupplierID);
					if(null != blockParam.Derived && 0 < blockParam.Derived.Length)
					{
						blockParam.Derived += ", ";
					}
					blockParam.Derived += DocCrUtil.getElementName(parent);
				}
			}

			// 属性
			IDualCollection attributeList = target.Attributes;
			if(null != attributeList && 0 < attributeList.Count)
			{
				for(short i=0 ; attributeList.Count > i ; i++)
				{
					EA.Attribute attribute = (EA.Attribute)attributeList.GetAt(i);
					AttributeParam attributeParam = new AttributeParam();
					blockParam.getAttributeList().Add(attributeParam);
					attributeParam.Name	= DocCrUtil.getAttributeName(attribute);
					attributeParam.Type	= attribute.Type;
					// A lower bound of "0" marks the attribute optional (O), and any other value
					// gives mandatory (M).
					if(attribute.LowerBound.Equals("0"))
					{
						attributeParam.Option = "O";
					}
					else
					{
						attributeParam.Option = "M";
					}
					// An upper bound of "1" gives multiplicity 1. Otherwise an ordered attribute
					// gives Nord and the rest give N, so an upper bound of "*" with IsOrdered true
					// yields Nord.
					if(attribute.UpperBound.Equals("1"))
					{
						attributeParam.Multiplicity = "1";
					}
					else if(true == attribute.IsOrdered)
					{
						attributeParam.Multiplicity = "Nord";
					}
					else
					{
						attributeParam.Multiplicity = "N";
					}
					attributeParam.Desc	= attribute.Notes;
				}
			}

			// 操作
			IDualCollection operationList = target.Methods;
			if(null != operationList && 0 < operationList.Count)
            {
				for(short i=0 ; operationList.Count > i ; i++)
				{
					Method method = (Method)operationList.GetAt(i);
					OperationParam opParam = new OperationParam();
					blockParam.getOperationList().Add(opParam);
					opParam.Name = DocCrUtil.getOperationName(method);
					opParam.RetVal = method.ReturnType;
					opParam.Desc = method.Notes;

					// 引数
					IDualCollection argList = method.Parameters;
					// Each parameter becomes an argument row, with the parameter's Kind copied as
					// its direction.
					if(null != argList && 0 < argList.Count)
					{
						for(short j=0 ; argList.Count > j ; j++)
						{
							Parameter parameter = (Parameter)argList.GetAt(j);
							ArgumentParam argParam = new ArgumentParam();
							opParam.getArgList().Add(argParam);
							argParam.Name = DocCrUtil.getParameterName(parameter);
							argParam.Direction = parameter.Kind;
							argParam.Type = parameter.Type;
							argParam.Desc = parameter.Notes;
						}
					}
				}
			}
		}

		/// <summary>
		/// 列挙型解析
		/// </summary>
		/// <param name="repository"></param>
		/// <param name="param"></param>
		/// <param name="target"></param>
		private static void parseEnum(Repository repository, DiagramParam param, Element target)
		{
			// An enumeration becomes a block row of kind ELEM_ENUM that holds only the attribute
			// names. Type, multiplicity and notes of its attributes are not read.
			BlockParam blockParam = new BlockParam();
			blockParam.Kind = ElementKind.ELEM_ENUM;

			param.getBlockList().Add(blockParam);

			blockParam.Name = DocCrUtil.getElementName(target);
			blockParam.Desc = target.Notes;

			// 属性
			IDualCollection attributeList = target.Attributes;
			if(null != attributeList && 0 < attributeList.Count)
			{
				for(short i=0 ; attributeList.Count > i ; i++)
				{
					EA.Attribute attribute = (EA.Attribute)attributeList.GetAt(i);
					AttributeParam attributeParam = new AttributeParam();
					blockParam.getAttributeList().Add(attributeParam);
					attributeParam.Name	= DocCrUtil.getAttributeName(attribute);

				}
			}
		}

		/// <summary>
		/// 図表一覧取得(再帰的)
		/// </summary>
		/// <param name="repository"></param>
		private void retreiveDiagramFromPackage(Repository repository)
		{
			// リポジトリ.モデルリスト
			IDualCollection packageList = repository.Models;
			// Each top-level model is a Package, and the Package overload below descends into it.
			for(short i = 0; packageList.Count > i; i++)
			{
				Package pack = (Package)packageList.GetAt(i);
				retreiveDiagramFromPackage(pack);
			}
        }

		/// <summary>
		/// パッケージから図表取得(再帰的)
		/// </summary>
		/// <param name="source"></param>
		protected void retreiveDiagramFromPackage(Package source)
		{
			// 図表リスト
			foreach(Diagram diagram in source.Diagrams)
			{
				// リストに詰める．
				diagramList_.Add(diagram);
			}

			// 図表があるエレメントを取得するためにエレメントリストを取得
			IDualCollection elementList = source.Elements;
			// Element-owned diagrams, including those of nested elements, are collected before
			// sub-packages are visited. The list order is therefore package diagrams, then element
			// diagrams, then sub-package contents.
			for(short i = 0; elementList.Count > i; i++)
			{
				Element element = (Element)elementList.GetAt(i);
				retreiveElement(element);
			}

			// パッケージ元にある各パッケージから図があるエレメントを取得する
			IDualCollection packageList = source.Packages;
			for(short i = 0; packageList.Count > i; i++)
			{
				Package package = (Package)packageList.GetAt(i);
				retreiveDiagramFromPackage(package);
			}
		}


		/// <summary>
		/// エレメント取得(再帰的)
		/// </summary>
		/// <param name="element"></param>
		protected void retreiveElement(Element element)
		{
			// 図表リスト
			foreach(Diagram diagram in element.Diagrams)
			{
				diagramList_.Add(diagram);
			}

			// 図表があるエレメントを取得するためにエレメントリストを取得
			IDualCollection elementList = element.Elements;
			// The recursion ends at elements that have no children.
			for(short i = 0; elementList.Count > i; i++)
			{
				Element child = (Element)elementList.GetAt(i);
				retreiveElement(child);
			}
		}

        /// <summary>
        /// EAのreposityから指定図表の図をEMFファイルを生成してダイヤグラム画像を保存する
        /// </summary>
        /// <param name="diagram">EAから読み取るダイヤグラム</param>
        /// <param name="repository"></param>
        /// <returns>生成したダイヤグラム画像をバイトデータにしたもの</returns>
        private byte[] exportDiagramImage(Diagram diagram, Repository repository)
        {
            // 結果
            byte[] rtn = null;

            // 図出力用ファイル名
            string imagedir = SAUtil.GetSettingPath();
            // The file name is the diagram GUID, so each diagram has one fixed path under the
            // settings directory.
            string strEmfFilePath = System.IO.Path.Combine(imagedir, diagram.DiagramGUID + ".emf");

            // 図をexportしてドキュメントに貼り付ける
            if (System.IO.File.Exists(strEmfFilePath))
            {
                // The older file is removed first, so the read below cannot pick up an image from
                // an earlier run if the export writes nothing.
                System.IO.File.Delete(strEmfFilePath);
            }

            // ダイアグラムをEMFファイルに保存
            Project proj = repository.GetProjectInterface();
            diagram.Scale = 500;
            proj.PutDiagramImageToFile(diagram.DiagramGUID, strEmfFilePath, 0);

            // EAが生成したダイヤグラム画像ファイルを読み込み、バイトデータにして保存する
            try
            {
                // Image.FromFile keeps the file locked until Dispose, which has to happen before
                // generateDoc deletes the file. Any failure here is swallowed and null is
                // returned.
                Image paintImage = System.Drawing.Image.FromFile(strEmfFilePath);
                ImageConverter converter = new ImageConverter();
                rtn = (byte[])converter.ConvertTo(paintImage, typeof(byte[]));
                paintImage.Dispose();
            }
            catch
            {
            }
            return rtn;
        }
    }
}
