#region Using directives

using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using System;
using System.Xml;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using Picture = DocumentFormat.OpenXml.Drawing.Pictures.Picture;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DalleVex.API;

#endregion

namespace DalleVex.FenmeVio.Reports
{
	// Custom Part/Relationship Format:
	//      a data store item is used to map fields to xml in the custom xml part <reportResults>
	//          item255.xml
	//          item255.xml.rels
	//      a customXml directory exists and contains the item and rels file
	//          <Relationship Id="rId2" Type="http://schemas.openxmlformats.org/officeDocument/2006/relationships/customXml" Target="../customXml/item255.xml"/>
	// document.main.xml (not the main doc)
	//      <w:body>
	//          <w:sdt> - page header wrapper
	//              <w:sdtPr>
	//              <w:sdtContent>
	//                  <...>
	//              </w:sdtContent>
	//          </w:sdt> - page header wrapper
			
	//          <w:p> - blank paragraph used to wrap tables
	//              <w:tbl> table1 - maps to report/tables
	//                  <w:tr> - row element - maps to element
	//                      <w:tc> - table cell - maps to element/attribute
	//               </w:tbl>
	//          <w:sdt> - page header wrapper
	//          <w:p> - blank paragraph used to wrap tables
	//              <w:tbl> table2 - maps to report/tables
	//                  <w:tr> - row element - maps to element
	//                      <w:tc> - table cell - maps to element/attribute
	//               </w:tbl>
	//          </w:p>
	//      </w:body>
	//
	//          --- mapping data to the table use to following: ---
	// <w:tbl>
	//                <w:tblPr>
	//                    <w:tblW w:w="0" w:type="auto" /> -- defines table as nested within different parent
	//                </w:tblPr>
	//                <w:tr> -- start table header row
	//                    <w:trPr> -- tag with element xpath to determine IF to show tag. static look up from schema
	//                        <w:tblHeader />
	//                        <w:tr> -- start table row
	//                            <w:tc> -- start table column cell
	//                                <w:tcPr>
	//                                    -- defines header
	//                                    <w:tcW w:w="1800" w:type="dxa" />
	//                                    <w:shd w:val="clear" w:color="auto" w:fill="auto" />
	//                                </w:tcPr>
	//                                <w:p> -- embed paragraph columns
	//                                    <w:sdt> --wrapping an element from schema. lookup from schema
	//                                        <w:sdtPr>
	//                                            -- foreign tag to element read from definition
	//                                            <w:tag w:val="NonLinearityLevel" />
	//                                            <w:id w:val="-225399542" />
	//                                            <w:placeholder>
	//                                                <w:docPart w:val="DefaultPlaceholder_1081868576" />
	//                                            </w:placeholder>
	//                                            <w:showingPlcHdr />
	//                                            <w:dataBinding w:prefixMappings="xmlns:b='http://yyy/b' xmlns:c='http://zzz/c' xmlns:g='http://xxx/w' xmlns:r='http://xxx/r'" w:xpath="/g:report/g:values/g:value/g:NonLinearityLevel" w:storeItemID="{655AD870-D269-4B7F-B980-FC1F50E292E3}" />
	//                                            <w:combo>
	//                                                <w:listItem w:displayText="100 dB" w:value="100 dB" />
	//                                            </w:combo>
	//                                            <w:rPr>
	//                                                <w:b-cs /> - sets table headers
	//                                            </w:rPr>
	//                                        </w:sdtPr> - end sdt properties
	//                                        <w:sdtContent>
	//                                            <w:tc> --column cell
	//                                                <w:p>
	//                                                    <w:pPr> -- defines the row properties
	//                                                        <w:keepNext />
	//                                                        <w:spacing
	//                                                                    w:before="0"
	//                                                                    w:after="0"
	//                                                                    w:line="280"
	//                                                                    w:lineRule="auto" />
	//                                                        <w:ind
	//                                                                w:left="144" />
	//                                                        <w:rPr>
	//                                                            <w:noProof />
	//                                                            <w:color w:val="FFFFFF" w:themeColor="background1" />
	//                                                        </w:rPr>
	//                                                    </w:pPr>
	//                                                    <w:r>
	//                                                        <w:rPr>
	//                                                            <w:noProof /> -- text property definition
	//                                                        </w:rPr>
	//                                                        <w:t xml:space="preserve">Header Field</w:t> - the text within header cell c
	//                                                    </w:r>
	//                                                </w:p></w:tc>
	//                                                </w:tc>
	//                                            </w:p>
	//                                        </w:sdtContent>
	//                                    </w:sdt>
	//                                </w:p>
	//                            </w:tc> - end table column cell
	//                        </w:tr> - end table row
    //                  </w:tr> - end table header row
	//                  <w:tr>
	//                      <w:tc> -- column cell
	//                          <w:p>
	//                              <w:pPr> -- row properties
	//                                  <w:shd w:val="clear" w:color="auto" w:fill="auto" /> -- row shading
	//                                  <w:iCs /> - italic row
	//                                  <w:color w:val="000000" w:themeColor="text1" /> - set font color
	//                              </w:pPr>
	//                              <w:sdt> -- node from reporter
	//                                  <w:sdtPr> -- node properties
	//                                      <w:tag w:val="NonLinearityLevel" />
	//                                      <w:id w:val="-225399542" />
	//                                      <w:placeholder>
	//                                          <w:docPart w:val="DefaultPlaceholder_1081868576" />
	//                                          </w:placeholder>
	//                                          <w:showingPlcHdr />
	//                                          <w:dataBinding w:prefixMappings="xmlns:b='http://yyy/b' xmlns:c='http://zzz/c' xmlns:g='http://xxx/w' xmlns:r='http://xxx/r'" w:xpath="/g:report/g:values/g:value/g:NonLinearityLevel" w:storeItemID="{655AD870-D269-4B7F-B980-FC1F50E292E3}" />
	//                                          <w:combo>
	//                                              <w:listItem w:displayText="100 dB" w:value="100 dB" />
	//                                          </w:combo>
	//                                          <w:rPr> -- node row definitions
	//                                              <w:b-cs />
	//                                          </w:rPr>
	//                                     </w:sdtPr> -- end node properties
	//                                      <w:sdtContent>
	//                                          <w:tc> -- column cell
	//                                              <w:p>
	//                                                  <w:pPr>
	//                                                      <w:keepNext />
	//                                                      <w:shd w:val="clear" w:color="auto" w:fill="auto" /> - cell color properties
	//                                                      <w:iCs /> - cell italic propertiess
	//                                                      <w:ind w:left="144" />
	//                                                      <w:color w:val="000000" w:themeColor="text1" /> - cell color properties
	//                                                  </w:pPr>
	//                                                  <w:r>
	//                                                      <w:rPr>
	//                                                          <w:noProof /> - prevent spelling/autocorrect
	//                                                      </w:rPr>
	//                                                      <w:t xml:space="preserve">50 dB</w:t>
	//                                                  </w:r>
	//                                              </w:p></w:tc> - end column cell
	//                                              </w:p>
	//                                          </w:sdtContent>
	//                              </w:sdt>
	//                          </w:p>
	//                      <w:tc>
	//                  </w:tr>
    //          </w:tbl>
	internal static partial class WordExport
	{
		#region Internal Report generation

		private static void AddReportTitle(OpenXmlElement element, XmlNode titleNode)
		{
			// The resource title is the default. It is used when there is no title node, no Value
			// attribute, or an empty value.
			string value = UserModelResources.SequenceReportTitle;
			if (titleNode != null)
			{
				// Only the Value attribute is read. Other attributes on the title node are ignored
				// here.
				XmlNode attributeNode = titleNode.Attributes["Value"];
				if (attributeNode != null && !String.IsNullOrEmpty(attributeNode.Value))
				{
					value = attributeNode.Value;
				}
			}

			// The title is written as a multi-line text content control bound to the node's Value
			// attribute. The run text is only the initial display, since the binding supplies the
			// value in Word.
			element.Append(new OpenXmlElement[]
			{
				GetSdtBlock(titleNode, "Value",
								new SdtContentText() { MultiLine = OnOffValue.FromBoolean(true) },
								new Paragraph(
											new ParagraphProperties(
												new SpacingBetweenLines()
												{
													Before = "0",
													After = "0",
													Line = "280",
													LineRule = LineSpacingRuleValues.Exact
												},
												new Indentation()
												{
													Left = "144"
												}
											),
											new Run(
												new RunProperties(
													new NoProof(),
													new Color()
													{
														Val = "FFFFFF",
														ThemeColor = ThemeColorValues.Background1
													}
												),
												new Text(value)
												{
													Space = SpaceProcessingModeValues.Preserve
												}
											)
								)
							)
			});

		}

		/// <summary>
		/// specific wrapper for method found at: https://msdn.microsoft.com/en-us/library/bb497430(v=office.12).aspx
		/// </summary>
		private static void AddLogoImage(OpenXmlElement element, ReportRenderOptions report, XmlNode node)
		{
			// Create the unit conversion values.
			var widthInches = (report.LogoImage.Width * report.LogoImageScalePercent / 100.0F) / report.LogoImage.HorizontalResolution;
			// The height goes through the same conversion against the vertical resolution, so
			// images whose two dpi values differ still keep their physical aspect.
			var heightInches = (report.LogoImage.Height * (report.LogoImageScalePercent / 100.0F)) / report.LogoImage.VerticalResolution;
			// Word extents are in EMUs, 914400 per inch, and the scaled size divided by the image
			// resolution gives inches. For example, a 300 px wide logo at 50 percent and 96 dpi is
			// 150 / 96 = 1.5625 in, which is 1428750 EMUs.
			long extentX = (long) (widthInches * 914400L);
			long extentY = (long)(heightInches * 914400L);

			string xpath = GetXPath(node, "Image");
			// The extent is given both on the inline and on the picture transform. Both use the
			// same EMU values so the frame and the picture stay the same size.
			Run run = new Run(
						new RunProperties(
							new NoProof()),
							new Drawing(
								new DW.Inline(
									new DW.Extent()
									{
										Cx = extentX,
										Cy = extentY
									},
									new DW.EffectExtent()
									{
										LeftEdge = 0L,
										TopEdge = 0L,
										RightEdge = 0L,
										BottomEdge = 0L
									},
									new DW.DocProperties()
									{
										Id = DocPrId++,
										Name = "LogoImage"
									},
									new DW.NonVisualGraphicFrameDrawingProperties(
										new A.GraphicFrameLocks() { NoChangeAspect = true }),
										new A.Graphic(
											new A.GraphicData(
												new Picture(
													new PIC.NonVisualPictureProperties(
															new PIC.NonVisualDrawingProperties()
															{
																Id = 0U,
																Name = "LogoImage"
															},
															new PIC.NonVisualPictureDrawingProperties()
														),
														new PIC.BlipFill(
															new A.Blip()
															{
																Embed = LOGOID
															},
															new A.Stretch(
																new A.FillRectangle()
															)
															),
															new PIC.ShapeProperties(
																new A.Transform2D(
																	new A.Offset() { X = 0L, Y = 0L },
																	new A.Extents() { Cx = extentX, Cy = extentY }
																),
																new A.PresetGeometry(
																	new A.AdjustValueList()
																)
																{
																	Preset = A.ShapeTypeValues.Rectangle
																}
														)
													)
											)
											{
												// This URI tells Word that the graphic data holds a
												// picture element. Without it the inline drawing is
												// not rendered as an image.
												Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"
											}
										)
									)
									{
										// The side distances are in EMUs, and 114300 is one eighth
										// of an inch. They only apply if the text wraps around the
										// drawing.
										DistanceFromTop = 0U,
										DistanceFromBottom = 0U,
										DistanceFromLeft = 114300U,
										DistanceFromRight = 114300U
									}
								)
							);

			// if mapping to xml, the artifact will need to be written with the following
			var block = new SdtBlock(
							new SdtProperties
							(
									new SdtAlias() { Val = "LogoImage" },
									new Tag() { Val = "Logo" },
									new SdtId() { Val = sdtPrId++ },
									new Lock() { Val = LockingValues.ContentLocked },
									new DataBinding()
									{
										PrefixMappings = "http://dallevex.com/apxreport",
										XPath = xpath,
										StoreItemId = DataStoreId
									},
									new SdtContentPicture()
							)
						);

			// Alignment is set on the paragraph that wraps the run. Any alignment value not listed
			// falls back to left, the same as the Left case.
			Justification justification = new Justification();
			switch (report.LogoAlignment)
			{
				case LogoAlignment.Left:
					justification.Val = JustificationValues.Left;
					break;
				case LogoAlignment.Center:
					justification.Val = JustificationValues.Center;
					break;
				case LogoAlignment.Right:
					justification.Val = JustificationValues.Right;
					break;
				default:
					justification.Val = JustificationValues.Left;
					break;
			}
			// place item within a paragraph so the alignment can be set
			var content = new SdtContentBlock(
								new Paragraph(
									new ParagraphProperties(
										new SpacingBetweenLines()
										{
											After = "0",
											Before = "0"
										},
										justification),
										run
										));

			// The content block is appended after the properties were placed in the constructor,
			// so sdtPr comes before sdtContent as the schema order requires.
			block.Append(content);
			element.Append(block);
		}

		/// <summary>
		/// This returns an empty paragraph used to space out blocks. It has no text, so only its
		/// properties affect layout.
		/// </summary>
		private static Paragraph CreateBlankSpacingParagraph(bool keepnext)
		{
			ParagraphProperties properties = new ParagraphProperties();

			// With keepnext set, the blank paragraph stays on the same page as the block that
			// follows it.
			if (keepnext)
				properties.Append(new KeepNext());

			// Space after is zeroed so the blank paragraph adds only its own line height.
			properties.Append(new SpacingBetweenLines() { After = "0" });

			return new Paragraph(properties);
		}

		#endregion

		#region External methods
		/// <summary>
		/// This is the extension used for the exported file, which matches the Open XML word
		/// processing package being built.
		/// </summary>
		internal static string FileExtension
		{
			get { return ".docx"; }
		}
		#endregion

		#region private methods

		private static void AddTableCellHeader(XmlNode parent, CellInfo header, OpenXmlElement row)
		{
			// The header text comes from the attribute named by the column's header tag. If the
			// node lacks that attribute, no cell is added, so the row can end up with fewer cells
			// than there are columns.
			XmlNode valueNode = parent.Attributes[header.ColumnHeaderTag];

			if (valueNode == null)
				return;

			// KeepNext keeps the header paragraph on the same page as the content that follows it.
			// ContextualSpacing drops spacing between paragraphs of the same style.
			Paragraph paragraphHeader = new Paragraph(
							new ParagraphProperties(
													new KeepNext(),
													new ContextualSpacing()),
							new Run(
									new RunProperties(new NoProof()),
									new Text(valueNode.Value)
									{
										Space = SpaceProcessingModeValues.Preserve
									}
							)
						);

			// The cell width is in dxa, twentieths of a point. For example, a width of 1800 is 90
			// pt, or 1.25 in.
			TableCell cell = new TableCell(
								new TableCellProperties(
											new TableCellWidth()
											{
												Width = header.Width.ToString(),
												Type = TableWidthUnitValues.Dxa
											}
										)
							);
			// The header text sits inside a content control bound through the same tag, so the
			// shown text and the custom XML field stay linked.
			cell.Append(
							new SdtBlock(
					GetSdtProperties(parent, header.ColumnHeaderTag,
						new SdtContentText() { MultiLine = OnOffValue.FromBoolean(true) }),
						new SdtContentBlock(paragraphHeader)));

			row.Append(cell);
		}

        /// <summary>
        /// The attribute must not be null, because its value is read without a check.
        /// </summary>
        private static string GetImageIndex(XmlNode attribute)
        {
            // An attribute value that yields no valid id is replaced with the blank pass/fail
            // image id, so the caller always gets an image reference to embed.
            string value = GetValidId(attribute.Value);
            if (String.IsNullOrEmpty(value))
            {
                value = BLANKPASSFAIL;
            }
            return value;
        }
        #endregion
    }
}
