/*
 * Turns attributes of an XML node into Word table cells and appends them to a row element, one
 * cell per call. Each cell's width comes from CellInfo.Width in twentieths of a point. Text values
 * become paragraphs built by GetMultiTextRun. Image values become a picture whose relationship id
 * comes from GetImageIndex, drawn either as a VML Picture or as an inline DrawingML Drawing
 * depending on useVml. Cells can be wrapped in a block content control whose properties come from
 * GetSdtProperties, with a text or picture content type that matches the value. Each DrawingML
 * image takes the next value of the shared DocPrId counter, so drawing ids depend on the order of
 * calls across the whole export.
 */
using System;
using System.IO.Packaging;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using V = DocumentFormat.OpenXml.Vml;

namespace DalleVex.FenmeVio.Reports
{
    static partial class WordExport
    {
        /// <summary>
        /// Adds the table cell footer.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="footer">The footer.</param>
        /// <param name="row">The row.</param>
        /// <param name="useVml">if set to <c>true</c> [use vml].</param>
        private static void AddTableCellFooter( XmlNode parent, CellInfo footer, OpenXmlElement row, bool useVml ) {
            // The footer value is the attribute on parent named by ColumnFooterTag; when that
            // attribute is missing, the else branch decides whether a blank cell is still needed.
            if( parent.Attributes[footer.ColumnFooterTag] is XmlNode node ) {
                OpenXmlElement picture;
                OpenXmlElement content;
                // Only the exact tag name "Image" is treated as a picture; any other tag name is
                // written out as the attribute's literal text.
                if( footer.ColumnFooterTag == "Image" ) {
                    string imageid = GetImageIndex( node );
                    // The image id is derived from the footer attribute node itself and passed to
                    // whichever renderer useVml selects; the cast gives both branches the common
                    // OpenXmlElement type.
                    picture = useVml ? (OpenXmlElement)StatusImageVml( parent, imageid ) : StatusImage( parent, imageid );
                    content = new SdtContentPicture();
                }
                else {
                    // Preserve keeps leading and trailing spaces of the attribute value, which
                    // Word would otherwise collapse.
                    picture = new Text( node.Value ) {
                        Space = SpaceProcessingModeValues.Preserve
                    };
                    content = new SdtContentText {
                        MultiLine = DocumentFormat.OpenXml.OnOffValue.FromBoolean( true )
                    };
                }

                // A present footer is always wrapped in a content control. The cell width is Width
                // in twentieths of a point (Dxa), so a Width of 1440 gives a one-inch column.
                TableCell tablecell = new TableCell(
                    new TableCellProperties(
                        new TableCellWidth() {
                            Width = footer.Width.ToString(),
                            Type = TableWidthUnitValues.Dxa
                        }
                    ),
                    new SdtBlock(
                        GetSdtProperties(parent, footer.ColumnFooterTag, content ),
                        new SdtContentBlock(
                            new Paragraph(
                                new ParagraphProperties(
                                    new KeepNext(),
                                    new ContextualSpacing()
                                ),
                                new Run(
                                    new RunProperties(
                                        new NoProof()
                                    ),
                                    picture
                                )
                            )
                        )
                    )
                );

                row.Append( tablecell );                
            }
            else {
                //for empty footers
                if( row.HasChildren ) {
                    // A blank cell is added only once the row already has at least one cell. A
                    // missing footer in the first column therefore adds nothing, while a missing
                    // footer in a later column still yields a cell of the configured width. The
                    // cell holds an empty preserved Text, so its paragraph has a run.
                    row.Append( new TableCell(
                        new TableCellProperties(
                            new TableCellWidth() {
                                Width = footer.Width.ToString(),
                                Type = TableWidthUnitValues.Dxa
                            }
                        ),
                        new Paragraph(
                            new ParagraphProperties(
                                new KeepNext(),
                                new ContextualSpacing()
                            ),
                            new Run(
                                new RunProperties(
                                    new NoProof()
                                ),
                                new Text() {
                                    Space = SpaceProcessingModeValues.Preserve
                                }
                            )
                        )
                    ) );
                }
            }
        }

        /// <summary>
        /// Adds the table cell.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="info">The information.</param>
        /// <param name="row">The row.</param>
        /// <param name="hasHeader">if set to <c>true</c> [has header].</param>
        private static void AddTableCell( XmlNode node, CellInfo info, OpenXmlElement row, bool hasHeader ) {
            XmlNode att = node.Attributes[info.XmlAttributeName];
            // Because && binds tighter than ||, the method returns when the attribute is absent.
            // It also returns when the value is empty and neither ForceEmptyTag nor hasHeader is
            // set. For example, an empty value with hasHeader true still produces an empty cell,
            // while an absent attribute never produces one.
            if( att == null || string.IsNullOrEmpty( att.Value ) && !info.ForceEmptyTag && !hasHeader ) {
                return;
            }
            TableCell tablecell = new TableCell(
                new TableCellProperties(
                    new TableCellWidth() {
                        Width = info.Width.ToString(),
                        Type = TableWidthUnitValues.Dxa
                    }
                )
            );
            Paragraph paragraph = new Paragraph(
                new ParagraphProperties(
                    new KeepNext(),
                    new ContextualSpacing()
                )
            );
            // The whole attribute value is handed to GetMultiTextRun together with run properties
            // that turn off proofing for the cell text.
            paragraph.Append( GetMultiTextRun( att.Value, new RunProperties( new NoProof() ) ) );

            // A content control is used only when XmlTag is set and the node also has a non-empty
            // FieldName attribute; otherwise the paragraph is placed directly in the cell.
            if( info.XmlTag && node.Attributes["FieldName"] is XmlAttribute fieldname && !string.IsNullOrEmpty( fieldname.Value ) ) {
                tablecell.Append(
                    new SdtBlock(
                        GetSdtProperties( node, info.XmlAttributeName, new SdtContentText {
                            MultiLine = DocumentFormat.OpenXml.OnOffValue.FromBoolean( true ) } ),
                            new SdtContentBlock( paragraph )
                    )
                );
            }
            else {
                tablecell.Append( paragraph );
            }

            row.Append( tablecell );            
        }

        /// <summary>
        /// Adds the table cell image.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="info">The information.</param>
        /// <param name="row">The row.</param>
        /// <param name="hasHeader">if set to <c>true</c> [has header].</param>
        /// <param name="useVml">if set to <c>true</c> [use vml].</param>
        private static void AddTableCellImage( XmlNode node, CellInfo info, OpenXmlElement row, bool hasHeader, bool useVml ) {
            XmlNode att = node.Attributes[info.XmlAttributeName];
            // Unlike AddTableCell, this guard checks for a null value separately, before the
            // empty-value rule below.
            if( att == null || att.Value == null ) {
                return;
            }

            // Same rule as AddTableCell: an empty value is kept only when ForceEmptyTag or
            // hasHeader is true, and in that case it still goes through GetImageIndex.
            if( string.IsNullOrEmpty( att.Value ) && !info.ForceEmptyTag && !hasHeader ) {
                return;
            }

            string imageid = GetImageIndex(att);
            TableCell tablecell = new TableCell(
                new TableCellProperties(
                    new TableCellWidth() {
                        Width = info.Width.ToString(),
                        Type = TableWidthUnitValues.Dxa
                    }
                )
            );
            Paragraph paragraph = new Paragraph(
                new ParagraphProperties(
                    new KeepNext(),
                    new ContextualSpacing()
                ),
                new Run(
                    new RunProperties(
                        new NoProof()
                    ),
                    useVml ? (OpenXmlElement)StatusImageVml( node, imageid ) : StatusImage( node, imageid )
                )
            );
            // Here XmlTag alone decides the wrapping, with no FieldName attribute required, and
            // the control declares picture content.
            if( info.XmlTag ) {
                tablecell.Append(
                    new SdtBlock(
                        GetSdtProperties( node, info.XmlAttributeName, new SdtContentPicture() ),
                        new SdtContentBlock(
                            paragraph
                        )
                    )
                );
            }
            else {
                tablecell.Append( paragraph );
            }

            row.Append( tablecell );
        }

        /// <summary>
        /// Statuses the image VML.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="imageid">The imageid.</param>
        /// <returns></returns>
        private static Picture StatusImageVml( XmlNode node, string imageid ) {
            Picture result = new Picture();
            // Each VML shape gets a fresh GUID as its id. Its size comes from the width and height
            // of the BlankSequencePassFail resource, expressed in pixels, and the node name
            // becomes its alternate text.
            V.Shape shape = new V.Shape() {
                Id = Guid.NewGuid().ToString(),
                Style = GetShapeStyle( Common.Controls.StaticResources.BlankSequencePassFail.Width, Common.Controls.StaticResources.BlankSequencePassFail.Height, "px" ),
                Alternate = node.Name,
                Type = "#_x0000_t75"
            };
            // RelationshipId links the image data to the part named by imageid; Title is fixed to
            // "Graph" for every image produced here.
            V.ImageData id = new V.ImageData() {
                Title = "Graph",
                RelationshipId = imageid
            };
            shape.Append( id );
            result.Append( shape );
            return result;
        }

        /// <summary>
        /// Statuses the image.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="imageid">The imageid.</param>
        /// <returns></returns>
        private static Drawing StatusImage( XmlNode node, string imageid ) {
            // The image is fixed at 152421 by 152421 EMU. At 914400 EMU per inch that is about
            // 0.167 inch, roughly 16 pixels at 96 DPI. The same size is repeated in the Extents
            // below so that the frame and the picture agree. DocPrId++ uses the current value and
            // then increments the shared counter, giving each drawing its own docPr id.
            Drawing result = new Drawing(
                new DW.Inline(
                    new DW.Extent() {
                        Cx = 152421L, Cy = 152421L
                    },
                    new DW.EffectExtent() {
                        LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L
                    },
                    new DW.DocProperties() {
                        Id = DocPrId++, Name = node.Name
                    },
                    new DW.NonVisualGraphicFrameDrawingProperties(
                        new A.GraphicFrameLocks() {
                            NoChangeAspect = true
                        }
                    ),
                    new A.Graphic(
                        new A.GraphicData(
                            new PIC.Picture(
                                new PIC.NonVisualPictureProperties(
                                    new PIC.NonVisualDrawingProperties() {
                                        Id = 0U, Name = node.Name
                                    },
                                    new PIC.NonVisualPictureDrawingProperties()
                                ),
                                new PIC.BlipFill(
                                    new A.Blip() {
                                        Embed = imageid
                                    },
                                    new A.Stretch(
                                        new A.FillRectangle()
                                    )
                                ),
                                new PIC.ShapeProperties(
                                    new A.Transform2D(
                                        new A.Offset() {
                                            X = 0L, Y = 0L
                                        },
                                        new A.Extents() {
                                            Cx = 152421L, Cy = 152421L
                                        }
                                    ),
                                    new A.PresetGeometry(
                                        new A.AdjustValueList()
                                    ) {
                                        Preset = A.ShapeTypeValues.Rectangle
                                    }
                                )
                            )
                        ) {
                            // This URI marks the graphic data as a DrawingML picture, which
                            // matches the PIC.Picture child it contains.
                            Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"
                        }
                    )
                ) {
                    // Zero distances place the inline image flush against the surrounding text in
                    // the cell.
                    DistanceFromTop = 0U,
                    DistanceFromBottom = 0U,
                    DistanceFromLeft = 0U,
                    DistanceFromRight = 0U
                }
            );
            return result;
        }
    }
}
