/*
 * Builds the body of a Word report from an XML measurement description by appending shaded header
 * paragraphs, tables and graph images. AddMeasurement drives the flow. It writes a name header
 * wrapped in a content control, then an optional summary table found under a Sequence ancestor,
 * then settings. After that come the per-result headers, graphs, reading tables and parameters,
 * and finally an error table. A graph goes in as a VML picture when the document already holds any
 * pict element, and as a DrawingML inline drawing otherwise. Output is only ever appended, never
 * inserted, so the order of calls fixes the layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Drawing = DocumentFormat.OpenXml.Wordprocessing.Drawing;
using DocumentFormat.OpenXml.Validation;
using System.Collections;

namespace DalleVex.FenmeVio.Reports
{
	internal static partial class WordExport
	{
		/// <summary>
		/// Appends the instrument's name header and its Settings table. A null node adds nothing,
		/// but a non-null node needs a Name attribute.
		/// </summary>
		static void AddInstrumentInfo(OpenXmlElement body, XmlNode node)
		{
			if (node == null)
				return;

			body.Append(CreateHeader(node.Attributes["Name"].Value, false));

			XmlNode settingNode = node.SelectSingleNode("Settings");
			AddTable(body, settingNode, CellInfo.InstrumentTableInfo, false);
		}

		static void AddMeasurement(MainDocumentPart main, XmlNode node, bool addSummary, SizeF imageSize)
		{
			Body body = main.Document.Body;
			XmlNode nameNode = node.Attributes["Name"];

			if (nameNode == null)
				return;

			// The name header is wrapped in a text content control bound to the node's Name
			// attribute.
			body.Append(GetSdtBlock(node, "Name", new SdtContentText(), CreateHeader(nameNode.Value, false)));

			// This is true when the document already contains a w:pict element. It is passed to
			// the summary and error tables, and the same check in AddGraphic chooses VML over
			// DrawingML.
			bool containsPicture = AnyTagsOfType<Picture>(main);

			if (addSummary)
			{
				body.Append(CreateBlankSpacingParagraph(true));
				body.Append(CreateHeader("Summary", true));

				// The query looks for a Summary child of a Sequence ancestor, narrowed by
				// predicates built from the FieldName of the parent node and of this node.
				string xpath = string.Format("ancestor::{0}/{1}{2}{3}", "Sequence", "Summary", FormatXPathWithAttribute(node.ParentNode, "FieldName"), FormatXPathWithAttribute(node, "FieldName"));
				XmlNode summaryNode = node.SelectSingleNode(xpath);

				if (summaryNode != null)
				{
					AddTable(body, summaryNode, CellInfo.MeasurementSummaryInfo, containsPicture);

					body.Append(CreateBlankSpacingParagraph(false));
				}

				// This second spacing paragraph is added even when no summary node is found, so
				// the Summary header is always followed by space.
				body.Append(CreateBlankSpacingParagraph(true));
			}

			AddSettings(body, node);
			AddResults(main, node, addSummary, imageSize);
			// The error table is built from the measurement node itself and comes after all
			// results. It is added only when ErrorMessage is non-empty.
			XmlNode error = node.Attributes["ErrorMessage"];

			if (error != null && !string.IsNullOrEmpty(error.Value))
				AddTable(body, node, CellInfo.MeasurementErrorInfo, containsPicture);
		}

		static void AddSettings(OpenXmlElement parentRun, XmlNode node)
		{
			XmlNode settingsRootNode = node.SelectSingleNode("Settings");

			if (settingsRootNode == null || !settingsRootNode.HasChildNodes)
				return;

			AddTable(parentRun, settingsRootNode, CellInfo.SettingTableInfo, false);

			parentRun.Append(CreateBlankSpacingParagraph(false));
		}

		/// <summary>
		/// Writes each named Result in turn: its header, its graph and limit-failure table, its
		/// reading tables, its parameters, then a spacing paragraph.
		/// </summary>
		static void AddResults(MainDocumentPart main, XmlNode node, bool addsummary, SizeF imageSize)
		{
			Body body = main.Document.Body;
			XmlNode resultsXml = node.SelectSingleNode("Results");

			if (resultsXml == null)
				return;

			XmlNodeList resultsXmlList = resultsXml.SelectNodes("Result");

			if (resultsXmlList == null)
				return;

			foreach (XmlNode resultXml in resultsXmlList)
			{
				XmlAttribute resultName = resultXml.Attributes["Name"];
				// A result without a non-empty Name is skipped entirely, including its graph and
				// readings.
				if (resultName == null || string.IsNullOrEmpty(resultName.Value)) continue;
				XmlNode graphXmlNode = resultXml.SelectSingleNode("Graph");

				// With a summary, each graphed result repeats the measurement name as an indented
				// header above its own header. The non-short-circuit & gives the same result as &&
				// for these two bools.
				if (graphXmlNode != null & addsummary)
					body.Append(GetSdtBlock(node, "Name", new SdtContentText(), CreateHeader(node.Attributes["Name"].Value, true)));

				body.Append(GetSdtBlock(resultXml, "Name", new SdtContentText { MultiLine = new OnOffValue(true) }, CreateHeader(resultXml.Attributes["Name"].Value, true)));

				if (graphXmlNode != null)
				{
					AddGraphic(main, graphXmlNode, imageSize);
					// The limit-failure table reads Graph/Readings, not the Result/Readings used
					// below.
					AddReadings(body, graphXmlNode.SelectSingleNode("Readings"), CellInfo.LimitFailureInfo);
				}

				XmlNode readingsXmlNode = resultXml.SelectSingleNode("Readings");
				AddReadings(body, readingsXmlNode, CellInfo.MeterReadingTablInfo);
				// The same readings node yields two tables: meter readings, then one whose cell
				// layout comes from ComputeDistortionProdInfo applied to those readings.
				AddReadings(body, readingsXmlNode, CellInfo.ComputeDistortionProdInfo(readingsXmlNode));

				XmlNode resultsParamsXmlNode = resultXml.SelectSingleNode("ResultParameters");

				if (resultsParamsXmlNode != null)
				{
					// The header text comes from the ResultParametersTitle attribute, which must
					// be present.
					body.Append(CreateHeader(resultsParamsXmlNode.Attributes["ResultParametersTitle"].Value, true));
					AddResultParameters(body, resultsParamsXmlNode);
				}

				body.Append(CreateBlankSpacingParagraph(false));
			}
		}

		static void AddReadings(OpenXmlElement run, XmlNode node, IEnumerable<CellInfo> cellInfo)
		{

			if (node == null)
				return;

			// The flag is true when the target holds no DrawingML Graphic yet. The search walks
			// every descendant, so on the body its cost grows with the document.
			bool isGraphPresent = !run.Descendants<DocumentFormat.OpenXml.Drawing.Graphic>().Any();
			AddTable(run, node, cellInfo, isGraphPresent);
		}

		static void AddResultParameters(OpenXmlElement run, XmlNode node)
		{
			if (node == null) { return; }

			XmlNodeList resultParamNodeList = node.SelectNodes("ResultParameter");

			if (resultParamNodeList == null) { return; }

			// The whole ResultParameters node goes to AddTable; the node list only decides whether
			// the call runs.
			AddTable(run, node, CellInfo.ResultParamsTableInfo, false);
		}

		/// <summary>
		/// KeepNext keeps the header on the same page as the next paragraph. Before = "60" is in
		/// twentieths of a point, so 3 pt. The right indent of 4680 twips is 3.25 in (4680 / 1440)
		/// when indentRight is set. NoProof turns off proofing, and Preserve keeps leading and
		/// trailing spaces.
		/// </summary>
		static Paragraph CreateHeader(string text, bool indentRight)
		{
			return new Paragraph(
						new ParagraphProperties(
							new KeepNext(),
							new Shading
							{
								Val = ShadingPatternValues.Clear,
								Color = "auto",
								Fill = "D9D9D9",
								ThemeFill = ThemeColorValues.Background1,
								ThemeFillShade = "D9"
							},
							new SpacingBetweenLines { Before = "60", After = "0" },
							new Indentation { Right = indentRight ? "4680" : "0" }),
						new Run(
							new RunProperties(
								new NoProof()
							),
							new Text
							{
								Text = text,
								Space = SpaceProcessingModeValues.Preserve
							})
					);
		}

		static void AddGraphic(MainDocumentPart main, XmlNode graphnode, SizeF imageSize)
		{
			if (graphnode == null)
				return;

			Body body = main.Document.Body;
			// GraphID holds the image's relationship id, used as the VML RelationshipId or the
			// DrawingML Embed. It must be present.
			XmlAttribute imageId = graphnode.Attributes["GraphID"];

			Run paraRun = new Run(new RunProperties(new NoProof()
			));

			bool containsPicture = AnyTagsOfType<Picture>(main);

			if (containsPicture)
			{
				Picture graphPic = DefaultVmlPict(imageId.Value, imageSize.Width, imageSize.Height);
				paraRun.Append(graphPic);
			}
			else
			{
				// EMUs run 914400 per inch, so a 6.5 by 4 in image gives cx 5943600 and cy
				// 3657600.
				const long inchToEmuMultiplier = 914400;
				long cx = Convert.ToInt64(imageSize.Width * inchToEmuMultiplier);
				long cy = Convert.ToInt64(imageSize.Height * inchToEmuMultiplier);

				DocumentFormat.OpenXml.Drawing.Pictures.Picture graphPic = DefaultPicture(imageId.Value, cx, cy);
				// Declares the pic prefix on the picture element that sits inside GraphicData.
				graphPic.AddNamespaceDeclaration("pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");

				paraRun.Append(DefaultDrawing(graphPic, cx, cy));
			}

			var paragraph = new Paragraph(paraRun);

			// The paragraph is wrapped in a picture content control tied to the GraphID attribute.
			body.Append(GetSdtBlock(graphnode, "GraphID", new SdtContentPicture(), paragraph));
		}

		private static Picture DefaultVmlPict(string imageId, float width, float height)
		{
			Picture picObject = new Picture();

			// Each shape gets a fresh GUID id, and its size is written as an inch-based style
			// string.
			Shape shape = new Shape
			{
				Id = Guid.NewGuid().ToString(),
				Style = GetShapeStyle(width, height, "in"),
				Alternate = "Graph",
				Type = "#_x0000_t75"
			};

			ImageData imageData =
				new ImageData() { Title = "Graph", RelationshipId = imageId };

			shape.Append(imageData);
			picObject.Append(shape);
			return picObject;
		}

		private static string GetShapeStyle(float width, float height, string unit)
		{
			// Gives e.g. "width:6.5in;height:4in;..." for 6.5 by 4 inches; number formatting
			// uses the invariant culture.
			return string.Format(CultureInfo.InvariantCulture, "width:{0}{2};height:{1}{2};visibility:visible;mso-wrap-style:square", width, height, unit);
		}

		private static Drawing DefaultDrawing(DocumentFormat.OpenXml.OpenXmlElement graphPic, long cx, long cy)
		{
			// DocPrId is post-incremented, so each drawing built here takes the next number. Word
			// expects docPr ids to be unique within a document.
			Drawing drawing = new Drawing
			(
				new DW.Inline(
					new DW.Extent { Cx = cx, Cy = cy },
					new DW.EffectExtent
					{
						LeftEdge = 0L,
						TopEdge = 0L,
						RightEdge = 0L,
						BottomEdge = 0L
					},
					new DW.DocProperties
					{
						Id = DocPrId++,
						Name = "Graph"
					},
					new DW.NonVisualGraphicFrameDrawingProperties(
						new A.GraphicFrameLocks { NoChangeAspect = true }),
					new A.Graphic(
						new A.GraphicData(graphPic)
						{ Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }
					)
				)
				{
					// Zero distances leave no gap between the inline picture and the surrounding
					// text.
					DistanceFromTop = 0U,
					DistanceFromBottom = 0U,
					DistanceFromLeft = 0U,
					DistanceFromRight = 0U
				}
			);

			return drawing;
		}

		private static DocumentFormat.OpenXml.Drawing.Pictures.Picture DefaultPicture(string imageId, long cx, long cy)
		{
			// Blip Embed points at the image relationship, and Stretch with FillRectangle scales
			// the image to fill the frame. The Transform2D extents reuse cx and cy, so they match
			// the Extent in DefaultDrawing.
			DocumentFormat.OpenXml.Drawing.Pictures.Picture picture =
				new DocumentFormat.OpenXml.Drawing.Pictures.Picture
				(
					new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties(
						new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties { Id = 0U, Name = "Graph" },
						new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties(
							new A.PictureLocks { NoChangeArrowheads = true, NoChangeAspect = true })
					),
					new DocumentFormat.OpenXml.Drawing.Pictures.BlipFill(
						new A.Blip { Embed = imageId },
						new DocumentFormat.OpenXml.Drawing.Stretch(new DocumentFormat.OpenXml.Drawing.FillRectangle())),
					new DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties(
						new A.Transform2D(
							new A.Offset { X = 0L, Y = 0L },
							new A.Extents { Cx = cx, Cy = cy }),
						new DocumentFormat.OpenXml.Drawing.PresetGeometry(
							new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle }
					)
				);

			return picture;
		}
	}
}
