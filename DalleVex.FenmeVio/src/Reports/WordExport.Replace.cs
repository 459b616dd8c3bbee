/*
 * Fills Word documents from report XML and converts older layout files to the form that filling
 * expects. Replace visits the body and then each header and footer part, and ReplaceStandard
 * rewrites each content control that has an XPath data binding. For a picture control it points
 * the image relationships at the id from GetImageId. For a text control, GetContent and
 * ReplaceCurrent swap in the bound value or a bracketed placeholder. StartWord opens a finished
 * file and can wait for the application to exit. ConvertLayoutFile turns off revision tracking,
 * converts custom XML tags to content controls (if the caller agrees) and remaps image ids before
 * the package is closed.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Design;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;
using WP = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DalleVex.Common.Controls;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using V = DocumentFormat.OpenXml.Vml;
using System.Text;
using System.Drawing.Imaging;

#endregion

namespace DalleVex.FenmeVio.Reports
{
	/// <summary>
	/// Class that formats output for word
	/// </summary>
	internal static partial class WordExport
	{
		#region Methods

		/// <summary>
		/// Each CellInfo is one column whose XmlSelect gives one cell per row, so the row count is
		/// the largest node count of any column. For example, if column A selects 3 nodes and
		/// column B selects 2, there are three rows and the third row holds only A's cell. Columns
		/// that select nothing add no header, footer or cells.
		/// </summary>
		private static void AddTable(OpenXmlElement element, XmlNode parent, IEnumerable<CellInfo> cells, bool useVml)
		{
			List<W.TableRow> openXmlRows = new List<W.TableRow>();
			W.TableRow openXmlRowHeader = new W.TableRow();
			W.TableRow openXmlRowFooter = new W.TableRow();

			foreach (CellInfo cellInfoItem in cells)
			{
				XmlNodeList tableCellXmlNodes = parent.SelectNodes(cellInfoItem.XmlSelect);
				if ((tableCellXmlNodes == null) || (tableCellXmlNodes.Count == 0))
				{
					continue;
				}

				// Header and footer cells are added only for columns that matched data, so they
				// line up with the body cells.
				AddTableCellHeader(parent, cellInfoItem, openXmlRowHeader);
				// The footer is looked up one level above the row parent, unlike the header.
				AddTableCellFooter(parent.ParentNode, cellInfoItem, openXmlRowFooter, useVml);
				while (openXmlRows.Count < tableCellXmlNodes.Count)
				{
					openXmlRows.Add(new W.TableRow());
				}
				for (int index = 0; index < tableCellXmlNodes.Count; index++)
				{
					if (cellInfoItem.XmlAttributeName == "Image")
					{
						AddTableCellImage(tableCellXmlNodes[index], cellInfoItem, openXmlRows[index], openXmlRowHeader.HasChildren, useVml);
					}
					else
					{
						AddTableCell(tableCellXmlNodes[index], cellInfoItem, openXmlRows[index], openXmlRowHeader.HasChildren);
					}
				}
			}

			// If no column matched any node, no table is appended at all.
			if (openXmlRows.Count == 0)
			{
				return;
			}
			if (openXmlRowHeader.HasChildren)
			{
				// The header goes first, so the grid below takes its column widths from the header
				// cells when there are any.
				openXmlRows.Insert(0,openXmlRowHeader);
			}
			if (openXmlRowFooter.HasChildren)
			{
				openXmlRows.Add(openXmlRowFooter);
			}

			W.TableGrid grid = new W.TableGrid();
			// This relies on every cell in the first row having TableCellProperties with a
			// TableCellWidth; the grid copies one GridColumn per cell from those widths.
			foreach (W.TableCell openXmlCell in openXmlRows[0].Elements<W.TableCell>())
			{
				var properties = openXmlCell.GetFirstChild<W.TableCellProperties>();
				var width = properties.GetFirstChild<W.TableCellWidth>();
				grid.Append(new W.GridColumn() { Width = width.Width.Value });
			}

			var table = new W.Table(
				new W.TableProperties(
					new W.TableStyle() { Val = @"TableGrid" },
					new W.TableWidth() { Width = @"0", Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthUnitValues.Auto },
					new W.TableLook() { Val = "04A0" }),
				grid);

			table.Append(openXmlRows.ToArray());
			element.Append(table);
		}

		/// <summary>
		/// Runs the same binding replacement over the body and then over every header and footer
		/// part, so bound fields in page headers and footers are filled as well.
		/// </summary>
		private static void Replace(MainDocumentPart main, XmlNode root, bool clear)
		{
			ReplaceStandard(main.Document.Body, root, clear);
			foreach (HeaderPart part in main.GetPartsOfType<HeaderPart>())
			{
				ReplaceStandard(part.Header, root, clear);
			}
			foreach (FooterPart part in main.GetPartsOfType<FooterPart>())
			{
				ReplaceStandard(part.Footer, root, clear);
			}
		}

		private static void ReplaceStandard(OpenXmlElement openXml, XmlNode root, bool clear)
		{
			// Bindings whose parent is not SdtProperties are not handled; the cast assumes the
			// binding sits directly in the control's properties.
			foreach (var binding in openXml.Descendants<W.DataBinding>())
			{
				var sdtProperties = (W.SdtProperties)binding.Parent;
				if (sdtProperties != null)
				{
					XmlNode node = null;
					XmlAttribute attribute = null;
					if (root != null)
					{
						// Only XPaths that resolve to an attribute count as data; a path selecting
						// an element, or nothing, leaves attribute null, which later yields an
						// empty value or a blank image.
						attribute = root.SelectSingleNode(binding.XPath) as XmlAttribute;
						if (attribute != null)
							node = attribute.OwnerElement;
					}
					// A missing Tag is created so every processed control ends up with a tag, and
					// the tag doubles as the placeholder text.
					var tag = sdtProperties.GetFirstChild<W.Tag>()
						?? sdtProperties.AppendChild(new W.Tag());
					// Controls tagged NOTAPPLICABLETAG are left unchanged.
					if (((string)tag.Val) != NOTAPPLICABLETAG)
					{
						var alias = sdtProperties.GetFirstChild<W.SdtAlias>()
							?? sdtProperties.AppendChild(new W.SdtAlias());
						if (attribute != null)
						{
							tag.Val = GetTagName(node, attribute.Name);
							// The Image attribute of ReportTitle gets the fixed alias LogoImage;
							// other attributes get an alias built from the node's display path.
							if (attribute.Name == "Image" &&
								node.Name == "ReportTitle")
							{
								alias.Val = "LogoImage";
							}
							else
							{
								alias.Val = GetDisplayPath(node);
							}
						}
						var showingPlaceholder = sdtProperties.GetFirstChild<W.ShowingPlaceholder>();
						if (sdtProperties.GetFirstChild<W.SdtContentPicture>() != null)
						{
							// Picture controls are not given text; their drawing is pointed at an
							// existing image part id and the placeholder flag is dropped.
							string imageId = GetImageId(binding.XPath.Value, attribute, clear);
							ReplaceImage(sdtProperties.Parent, imageId);
							showingPlaceholder?.Remove();
						}
						else if (sdtProperties.GetFirstChild<W.SdtContentText>() != null)
						{
							if (showingPlaceholder == null)
							{
								showingPlaceholder = sdtProperties.AppendChild(new W.ShowingPlaceholder());
							}
							// The placeholder flag is on when clearing or when the binding found
							// no attribute, so Word shows the text as a placeholder in those
							// cases.
							showingPlaceholder.Val = clear || attribute == null;
							// Example: clearing a control tagged Total gives "[Total]"; filling
							// with the value "+12" gives "12", because leading plus signs are
							// trimmed.
							string resultValue = clear ? string.Format("[{0}]", tag.Val) :
								attribute == null ? "" : attribute.Value.TrimStart('+');
							W.RunStyle runStyle = clear ? new W.RunStyle() { Val = "PlaceholderText" } : null;
							var content = GetContent(sdtProperties.Parent);
							ReplaceCurrent(content, resultValue, runStyle);
						}
					}
				}
			}
		}

		private static string GetImageId(string xpath, XmlAttribute node, bool clear)
		{
			var xpathSplit = xpath.Trim(new char[] { '/' }).Split(new char[] { '/' });
			string id = xpathSplit[xpathSplit.Length - 1].Trim(new char[] { '@' });
			string parentNode = xpathSplit[xpathSplit.Length - 2];
			var parentNodeSplit = parentNode.Split(new char[] { '[' });
			string parentType = parentNodeSplit[0];
			if (id == "GraphID")
			{
				if (!clear && node != null)
				{
					return node.Value;
				}
				return BLANKGRAPH;
			}
			if (parentType == "ReportTitle" && id == "Image")
			{
				return LOGOID;
			}
			if (!clear && node != null)
			{
				return GetValidId(node.Value);
			}
			return BLANKPASSFAIL;
		}

		/// <summary>
		/// Returns the content element that matches the control's kind (run, cell or block),
		/// creating an empty one if it is missing. The caller then replaces everything inside it.
		/// </summary>
		private static OpenXmlCompositeElement GetContent(OpenXmlElement parent)
		{
			OpenXmlCompositeElement content = null;
			if (parent is W.SdtRun)
			{
				content = parent.GetFirstChild<W.SdtContentRun>();
				if (content == null)
				{
					content = new W.SdtContentRun();
					parent.Append(content);
				}
			}
			else if (parent is W.SdtCell)
			{
				content = parent.GetFirstChild<W.SdtContentCell>();
				if (content == null)
				{
					content = new W.SdtContentCell();
					parent.Append(content);
				}
			}
			else if (parent is W.SdtBlock)
			{
				content = parent.GetFirstChild<W.SdtContentBlock>();
				if (content == null)
				{
					content = new W.SdtContentBlock();
					parent.Append(content);
				}
			}
			else
			{
				// For any other parent, every composite descendant is removed and a fresh block
				// container is appended. ToList takes a snapshot so removing elements does not
				// disturb the enumeration.
				foreach (OpenXmlCompositeElement c in parent.Descendants<OpenXmlCompositeElement>().ToList())
				{
					c.Remove();
				}
				content = new W.SdtContentBlock();
				parent.Append(content);
			}
			return content;
		}

		/// <summary>
		/// Keeps the formatting of the first run that has properties, deletes all runs, and writes
		/// the value as new runs through GetMultiTextRun. Inside a paragraph the runs go straight
		/// into the element. Otherwise old paragraphs are replaced by one new paragraph that keeps
		/// the first paragraph's properties.
		/// </summary>
		private static void ReplaceCurrent(OpenXmlElement element, string resultValue, W.RunStyle runStyle)
		{
			W.RunProperties runProperties = null;
			foreach (W.Run run in element.Descendants<W.Run>().ToList())
			{
				if (runProperties == null)
				{
					runProperties = run.GetFirstChild<W.RunProperties>();
				}
				run.Remove();
			}
			W.Paragraph paragraph;
			if (element.Ancestors<W.Paragraph>().Any())
			{
				element.Append(GetMultiTextRun(resultValue, runProperties, runStyle));
			}
			else
			{
				paragraph = new W.Paragraph();
				W.ParagraphProperties paraProperties = null;
				foreach (W.Paragraph para in element.Descendants<W.Paragraph>().ToList())
				{
					if (paraProperties == null)
					{
						paraProperties = para.GetFirstChild<W.ParagraphProperties>();
						if (paraProperties != null)
						{
							// The properties are detached before being appended because an Open
							// XML element can't be added while it still has a parent.
							paraProperties.Remove();
							paragraph.Append(paraProperties);
						}
					}
					para.Remove();
				}
				paragraph.Append(GetMultiTextRun(resultValue, runProperties, runStyle));
				element.Append(paragraph);
			}
		}


		/// <summary>
		/// Looks up an image part of the given container by its relationship id, and returns null
		/// when no image part has that id.
		/// </summary>
		private static DocumentFormat.OpenXml.Packaging.ImagePart FindImagePart(OpenXmlPartContainer part, string relId)
		{
			foreach (ImagePart headerImagePart in part.GetPartsOfType<ImagePart>())
			{
				if (part.GetIdOfPart(headerImagePart) == relId)
				{
					return headerImagePart;
				}
			}
			return null;
		}

		/// <summary>
		/// Sets both VML image data and DrawingML blips, so pictures stored in either format show
		/// the same image part.
		/// </summary>
		private static void ReplaceImage(OpenXmlElement element, string relId)
		{
			foreach (V.ImageData image in element.Descendants<V.ImageData>())
			{
				image.RelationshipId = relId;
			}
			foreach (A.Blip image in element.Descendants<A.Blip>())
			{
				image.Embed = relId;
			}
		}

		internal static void StartWord(string fileName, bool newDoc, bool wait, Action<string> validateDocument)
		{
			// The file extension's associated executable decides how the document is opened.
			var wordPath = DalleVex.Common.Controls.Utility.GetAssociation(FileExtension);
			string fileNameWithExtension;
			try
			{ 
				fileNameWithExtension = Path.GetFileName(wordPath);
			}
			catch(Exception exception)
			{
				throw new APException(ResourceService.GetString(APError.WordException), APError.WordException, exception);
			}

			// Fails when no association is found, when the executable is missing, or when the
			// association is only shell32.dll.
			if (string.IsNullOrEmpty(fileNameWithExtension) ||
				!File.Exists(wordPath) ||
				!(string.Compare(fileNameWithExtension, "shell32.dll", true) != 0))
			{
				throw new APException(ResourceService.GetString(APError.WordException), APError.WordException);
			}
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			// Word itself is run directly so its version can be checked and the /w switch added
			// when waiting; the file name is quoted to allow spaces.
			if (string.Compare(fileNameWithExtension, "winword.exe", true) == 0)
			{
				var fileVerInfo = FileVersionInfo.GetVersionInfo(wordPath);
				if (fileVerInfo.FileMajorPart < MSWORD2007_VERSION)
				{
					throw new APException(ResourceService.GetString(APError.WordMSWord2007OrGreaterNotInstalled), APError.WordMSWord2007OrGreaterNotInstalled);
				}
				string arguments = string.Empty;
				processStartInfo.FileName = wordPath;
				processStartInfo.WorkingDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if (wait)
				{
					arguments += "/w ";
				}
				arguments += "\"{0}\"";
				processStartInfo.Arguments = string.Format(arguments, fileName);
			}
			else
			{
				// Any other associated program is handled by starting the document path itself.
				processStartInfo.FileName = fileName;
			}
			using (var process = new Process() { StartInfo = processStartInfo })
			{
				try
				{
					process.Start();
					if (wait)
					{
						// While waiting, paint, input and WPF messages are pumped so the calling
						// UI stays responsive. The first two seconds are waited without pumping,
						// and after that the wait polls every 200 ms.
						using (Utility.ObserveMessages(Utility.PeekAndPumpMessageType.WpfMessages))
						{
							if (!process.WaitForExit(2000))
							{
								while (!process.WaitForExit(200))
								{
									Utility.PeekAndPumpMessages(IntPtr.Zero,
										Utility.PeekAndPumpMessageType.PaintMessages |
										Utility.PeekAndPumpMessageType.MouseMessages |
										Utility.PeekAndPumpMessageType.KeyboardMessages |
										Utility.PeekAndPumpMessageType.WpfMessages,
										false);
								}
							}
						}
						// Validation runs only after a waited-for process has exited; its
						// exceptions are wrapped below like launch failures.
						validateDocument?.Invoke(fileName);
					}
				}
				catch (Exception exception)
				{
					throw new APException(string.Format("{0} : {1}", ResourceService.GetString(APError.WordException), fileName), APError.WordException, exception);
				}
			}
		}

		public static void SetDocumentProtection(string fileName, bool protect)
		{
			// Enforcement is changed only when a DocumentProtection element with an enforcement
			// value already exists; nothing is added otherwise.
			var wordDoc = WordprocessingDocument.Open(fileName, true);
			var documentSettingsPart = wordDoc.MainDocumentPart.DocumentSettingsPart
				?? wordDoc.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
			if (documentSettingsPart.Settings == null)
			{ 
				var settings = new W.Settings();
				// Saving an empty Settings root gives the part content so the Settings lookup
				// below finds an element.
				settings.Save(documentSettingsPart);
			}
			W.DocumentProtection docProtection = documentSettingsPart.Settings.GetFirstChild<W.DocumentProtection>();
			if(docProtection != null && docProtection.Enforcement != null)
			{
				docProtection.Enforcement = protect;
			}				
			// With no data root and no clearing, every bound text control is emptied and shown as
			// a placeholder, and picture controls get the blank or logo ids.
			Replace(wordDoc.MainDocumentPart, null, false);
			wordDoc.Close();
		}

		internal static bool ConvertLayoutFile(string fileName, Func<bool> convertFile, Report report)
		{
			// Stops before opening the file when the installed Word version check fails.
			if (!CheckWordVersion())
				return false;
			var wordDoc = WordprocessingDocument.Open(fileName, true);
			var main = wordDoc.MainDocumentPart;
			var documentSettingsPart = wordDoc.MainDocumentPart.DocumentSettingsPart
				?? wordDoc.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
			if (documentSettingsPart.Settings == null)
			{
				documentSettingsPart.Settings = new W.Settings();
			}
			W.TrackRevisions trackRevisions = documentSettingsPart.Settings.GetFirstChild<W.TrackRevisions>();
			if (trackRevisions == null)
			{
				// Revision tracking is stored as off in the document settings.
				documentSettingsPart.Settings.Append(new W.TrackRevisions() { Val = false });
			}
			else
			{ 
				trackRevisions.Val = false;
			}
			// Only documents that still contain custom XML attributes need conversion, and the
			// callback can stop it; in that case the file is closed and false returned.
			bool hadCustomXmlTags = AnyTagsOfType<W.CustomXmlAttribute>(main);
			if (hadCustomXmlTags)
			{
				if (!convertFile())
				{
					wordDoc.Close();
					return false;
				}
				ConvertDocumentToSdtTags(main, report);
			}
			ConvertImageIds(main);
			int originalVersion;
			var doc = GetCustomXml(main);
			// XPaths are rewritten only when the stored data has a valid version number below
			// CONVERTED_XPATH_VER.
			if (ValidResultXmlVersion(doc, out originalVersion) && originalVersion < CONVERTED_XPATH_VER)
			{ 
				FixXPaths(main, doc);
				ReplaceCustomXml(main, doc);
			}
			wordDoc.Close();
			return true;
		}

		private static void ConvertImageIds(MainDocumentPart main)
		{
			var doc = GetReportDataDoc(main);
			if (doc == null || !doc.HasChildNodes)
				return;
			ConvertExistingImagePartIds(main.Document.Body, doc);
			foreach (HeaderPart part in main.GetPartsOfType<HeaderPart>())
			{
				ConvertExistingImagePartIds(part.Header, doc);
			}
			foreach (FooterPart part in main.GetPartsOfType<FooterPart>())
			{
				ConvertExistingImagePartIds(part.Footer, doc);
			}
		}

		/// <summary>
		/// For each block control that holds a drawing with a blip and has a data binding, the
		/// first blip's embed id is set to the value its XPath selects in the report data. Blocks
		/// missing any of these are skipped.
		/// </summary>
		private static void ConvertExistingImagePartIds(OpenXmlElement openxmlPart, XmlDocument doc)
		{
			foreach (W.SdtBlock block in openxmlPart.Descendants<W.SdtBlock>())
			{
				var drawing = block.Descendants<W.Drawing>().FirstOrDefault();
				if (drawing == null)
					continue;
				var blip = drawing.Descendants<A.Blip>().FirstOrDefault();
				if (blip == null)
					continue;
				var sdtProperties = block.GetFirstChild<W.SdtProperties>();
				if (sdtProperties == null)
					continue;
				var dataBinding = sdtProperties.GetFirstChild<W.DataBinding>();
				if (dataBinding == null)
					continue;
				XmlNode node = doc.SelectSingleNode(dataBinding.XPath);
				if (node != null)
				{
					blip.Embed.Value = node.Value;
				}
			}
		}

		/// <summary>
		/// Order matters: report data is generated if the document holds none, and images, the
		/// placeholder style and placeholders are added before tags are converted. Doc parts are
		/// collected once and shared by the body, headers and footers.
		/// </summary>
		private static void ConvertDocumentToSdtTags(MainDocumentPart main, Report report)
		{
			var doc = GetReportDataDoc(main);
			if (!doc.HasChildNodes)
			{
				report.GetReportXmlDocument(report.GetRenderingOptions(true), false, doc);
			}
			AddImages(main, true, report.GetRenderingOptions(true));
			AddPlaceholderStyle(main);
			AddPlaceHolders(main, doc);
			var docParts = GetDocParts(main);
			ConvertToSdtTags(main.Document.Body, doc);
			TranslateBindings(main.Document.Body, doc, docParts);
			foreach (HeaderPart part in main.GetPartsOfType<HeaderPart>())
			{
				ConvertToSdtTags(part.Header, doc);
				TranslateBindings(part.Header, doc, docParts);
				// Header and footer roots are saved after each conversion so their parts keep the
				// changes.
				part.Header.Save();
			}
			foreach (FooterPart part in main.GetPartsOfType<FooterPart>())
			{
				ConvertToSdtTags(part.Footer, doc);
				TranslateBindings(part.Footer, doc, docParts);
				part.Footer.Save();
			}
			TranslateReportData(doc);
			ReplaceCustomXml(main, doc);
			// The final replace clears values, so every converted text control shows its bracketed
			// tag as placeholder text.
			Replace(main, doc, true);
		}
		#endregion
	}
}
