using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Reports;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// The Word report's document: its content controls bound into the report data (a custom XML
    /// part with the Sequence document), the images they show, and the report made from a layout.
    /// </summary>
    internal static partial class WordExport
    {
        /// <summary>The major version of Word 2007, the first that reads content controls bound to custom XML.</summary>
        const int MSWORD2007_VERSION = 12;

        /// <summary>The store item id of the report data part; every binding names it.</summary>
        const string DataStoreId = "{655AD870-D269-4B7F-B980-FC1F50E292E3}";

        /// <summary>The tag of a control that shows no report data; replacing leaves it alone.</summary>
        const string NOTAPPLICABLETAG = "NotApplicable";

        /// <summary>The relationship ids of the logo, of an empty graph and of an empty status icon.</summary>
        const string LOGOID = "APLogo";
        const string BLANKGRAPH = "APBlankGraph";
        const string BLANKPASSFAIL = "APBlankPassFail";

        /// <summary>Status icons are image parts named by the prefix and the icon's number in the data.</summary>
        const string STATUSIMAGEPREFIX = "APImg";

        /// <summary>Where reference level settings stand now: the signal path setup's measurement.</summary>
        const string signalPathSetupPath = "[@Element='SignalPathSetup']";

        /// <summary>
        /// The relationship id of a status icon of the data ("2" gives "APImg2"); empty for no icon.
        /// </summary>
        static string GetValidId(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            var id = new string(value.Where(char.IsLetterOrDigit).ToArray());
            return id.Length == 0 ? string.Empty : STATUSIMAGEPREFIX + id;
        }

        /// <summary>
        /// A content control's properties bound to the attribute of the node: alias (the node's
        /// place in the report), tag, placeholder and data binding, then the kind of content.
        /// Without a node the control is not bound.
        /// </summary>
        static SdtProperties GetSdtProperties(XmlNode node, string attribute, OpenXmlElement contentType)
        {
            var properties = new SdtProperties();
            if (node == null)
            {
                properties.Append(new SdtId { Val = sdtPrId++ }, contentType);
                return properties;
            }
            string tag = node.Attributes["Element"] != null || node.Attributes[Interface.XMLATTRIBUTE_FIELDNAME] != null
                ? GetTagName(node, attribute)
                : node.Name + attribute;
            string alias = node.Name == Interface.XMLNAME_REPORT_TITLE && attribute == Interface.XMLATTRIBUTE_IMAGE ? "LogoImage" : GetDisplayPath(node);
            properties.Append(
                new SdtAlias { Val = string.IsNullOrEmpty(alias) ? node.Name : alias },
                new Tag { Val = tag },
                new SdtId { Val = sdtPrId++ },
                new Lock { Val = LockingValues.ContentLocked },
                new SdtPlaceholder(new DocPartReference { Val = tag }),
                new DataBinding
                {
                    PrefixMappings = "http://dallevex.com/apxreport",
                    XPath = GetXPath(node, attribute),
                    StoreItemId = DataStoreId
                },
                contentType);
            return properties;
        }

        /// <summary>A block content control bound to the attribute of the node, holding the content.</summary>
        static SdtBlock GetSdtBlock(XmlNode node, string attribute, OpenXmlElement contentType, OpenXmlElement content)
        {
            return new SdtBlock(GetSdtProperties(node, attribute, contentType), new SdtContentBlock(content));
        }

        /// <summary>
        /// The text as runs, one a line, each after the first starting with a line break; each run
        /// takes a copy of the properties and the style.
        /// </summary>
        static Run[] GetMultiTextRun(string text, RunProperties runProperties, RunStyle runStyle = null)
        {
            var lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
            var runs = new Run[lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {
                var properties = runProperties == null ? new RunProperties() : (RunProperties)runProperties.CloneNode(true);
                if (runStyle != null)
                    properties.RunStyle = (RunStyle)runStyle.CloneNode(true);
                var run = new Run(properties);
                if (i > 0)
                    run.Append(new Break());
                run.Append(new Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                runs[i] = run;
            }
            return runs;
        }

        /// <summary>The report data of the document (the custom XML part whose root is the Sequence), or null.</summary>
        static XmlDocument GetCustomXml(MainDocumentPart main)
        {
            foreach (var part in main.GetPartsOfType<CustomXmlPart>())
            {
                var doc = new XmlDocument();
                using (var stream = part.GetStream(FileMode.Open, FileAccess.Read))
                    doc.Load(stream);
                if (doc.DocumentElement != null && doc.DocumentElement.Name == Interface.XMLNAME_SEQUENCE)
                    return doc;
            }
            return null;
        }

        /// <summary>
        /// Puts the images the bound pictures name into the document: the logo of the options (a
        /// blank without one), the empty graph and status icon, the status icons the report data
        /// names and, with graphs, the graphs of the report package that the data names.
        /// </summary>
        static void AddImages(MainDocumentPart main, bool withGraphs, ReportRenderOptions options)
        {
            SetImage(main, LOGOID, options?.LogoImage ?? new Bitmap(1, 1));
            SetImage(main, BLANKGRAPH, new Bitmap(1, 1));
            SetImage(main, BLANKPASSFAIL, Common.Controls.StaticResources.BlankSequencePassFail);
            var data = GetReportDataDoc(main);
            foreach (XmlAttribute image in data.SelectNodes("//@" + Interface.XMLATTRIBUTE_IMAGE))
            {
                UserModelImageDescriptor descriptor;
                if (image.OwnerElement.Name != Interface.XMLNAME_REPORT_TITLE && Enum.TryParse(image.Value, out descriptor))
                    SetImage(main, GetValidId(image.Value), GetStatusImage(descriptor));
            }
            if (!withGraphs)
                return;
            foreach (XmlAttribute graph in data.SelectNodes("//@" + Interface.XMLNAME_GRAPH_ID))
            {
                if (ReportPackage.HasImage(graph.Value))
                    SetImage(main, graph.Value, ReportPackage.Instance.GetImage(graph.Value));
            }
        }

        /// <summary>The report's icon of a status; a blank one for a status the report shows no icon for.</summary>
        static Image GetStatusImage(UserModelImageDescriptor descriptor)
        {
            try
            {
                return ImageManager.Instance.GetImage((ImageDescriptor)ReportController.GetImageIndex(descriptor));
            }
            catch (ArgumentOutOfRangeException)
            {
                return Common.Controls.StaticResources.BlankSequencePassFail;
            }
        }

        /// <summary>The image part of the id gets the image as PNG; it is added if the document has none.</summary>
        static void SetImage(MainDocumentPart main, string id, Image image)
        {
            if (image == null)
                return;
            var part = main.Parts.Where(p => p.RelationshipId == id).Select(p => p.OpenXmlPart).OfType<ImagePart>().FirstOrDefault()
                ?? main.AddImagePart(ImagePartType.Png, id);
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                part.FeedData(stream);
            }
        }

        /// <summary>
        /// Makes a layout of the report data at the path: with newFile, a new document holding
        /// the title (and logo), the notes, the instrument info and the measurements that
        /// getMeasurements picks from all of them; otherwise those it picks are added at the end
        /// of the layout there (it is given the paths the layout binds already). Each is a bound
        /// content control; the data goes into the layout's custom XML part and, with
        /// showPlaceholders, the controls show their placeholders. False when nothing was picked.
        /// </summary>
        internal static bool CreateLayout(string path, bool newFile, Func<List<XmlNode>, List<string>, List<XmlNode>> getMeasurements,
            ReportRenderOptions options, XmlDocument reportData, bool showPlaceholders = true)
        {
            using (var wordDoc = newFile ? WordprocessingDocument.Create(path, WordprocessingDocumentType.Document) : WordprocessingDocument.Open(path, true))
            {
                var main = wordDoc.MainDocumentPart ?? wordDoc.AddMainDocumentPart();
                if (main.Document == null)
                    main.Document = new Document(new Body());
                var nodes = getMeasurements(GetAvailableTags(reportData), GetReferencedXPaths(main));
                if (nodes.Count == 0 && !newFile)
                    return false;
                Body body = main.Document.Body;
                // The page settings end the body; what is added goes before them.
                var pageSettings = body.GetFirstChild<SectionProperties>();
                pageSettings?.Remove();
                var size = new SizeF((float)options.GraphWidth, (float)options.GraphHeight);
                foreach (XmlNode node in nodes)
                {
                    switch (node.Name)
                    {
                        case Interface.XMLATTRIBUTE_IMAGE:
                            if (options.LogoImage != null)
                                AddLogoImage(body, options, ((XmlAttribute)node).OwnerElement);
                            break;
                        case Interface.XMLNAME_REPORT_TITLE:
                            AddReportTitle(body, node);
                            break;
                        case Interface.XMLNAME_NOTES:
                            body.Append(GetSdtBlock(node, Interface.XMLATTRIBUTE_VALUE, new SdtContentText { MultiLine = OnOffValue.FromBoolean(true) },
                                new Paragraph(GetMultiTextRun(node.Attributes[Interface.XMLATTRIBUTE_VALUE]?.Value, new RunProperties(new NoProof())))));
                            break;
                        case Interface.XMLNAME_INSTRUMENT_INFO:
                            AddInstrumentInfo(body, node);
                            break;
                        default:
                            AddMeasurement(main, node, !options.ShowSummaryOnly && node.SelectSingleNode("ancestor::" + Interface.XMLNAME_SEQUENCE + "/" + Interface.XMLNAME_SUMMARY) != null, size);
                            break;
                    }
                }
                body.Append(CreateBlankSpacingParagraph(false));
                if (pageSettings != null)
                    body.Append(pageSettings);
                AddPlaceholderStyle(main);
                AddPlaceHolders(main, reportData);
                ReplaceCustomXml(main, reportData);
                AddImages(main, false, options);
                if (showPlaceholders)
                    Replace(main, reportData, true);
                main.Document.Save();
            }
            return true;
        }

        /// <summary>
        /// Readies a layout for editing in Word: its report data is the report's current data, and
        /// its protection is lifted. Returns whether it was protected (SetDocumentProtection puts
        /// that back).
        /// </summary>
        internal static bool PrepareForEdit(string path, ReportRenderOptions options, Func<ReportRenderOptions, bool, XmlDocument, XmlDocument> getReportXml)
        {
            using (var wordDoc = WordprocessingDocument.Open(path, true))
            {
                var main = wordDoc.MainDocumentPart;
                var protection = main.DocumentSettingsPart?.Settings?.GetFirstChild<DocumentProtection>();
                bool wasProtected = protection?.Enforcement != null && protection.Enforcement.Value;
                if (wasProtected)
                    protection.Enforcement = false;
                var data = getReportXml(options, false, new XmlDocument());
                AddPlaceHolders(main, data);
                ReplaceCustomXml(main, data);
                AddImages(main, false, options);
                Replace(main, data, true);
                return wasProtected;
            }
        }

        /// <summary>
        /// Saves the report as a Word document made from the layout (a new one of all the report
        /// data when there is none): the layout's data becomes the report's data, its controls show
        /// the values they are bound to, the pictures show the graphs and icons, and fields are
        /// updated when Word opens it.
        /// </summary>
        internal static void Export(XmlDocument reportData, ReportRenderOptions options, string layoutPath, string fileName)
        {
            if (string.IsNullOrEmpty(layoutPath) || !File.Exists(layoutPath))
                CreateLayout(fileName, true, (all, bound) => all, options, reportData, false);
            else
                File.Copy(layoutPath, fileName, true);
            using (var wordDoc = WordprocessingDocument.Open(fileName, true))
            {
                var main = wordDoc.MainDocumentPart;
                ReplaceCustomXml(main, reportData);
                AddImages(main, true, options);
                Replace(main, reportData, false);
                MarkFieldCharDirty(main.Document.Body);
                main.Document.Save();
            }
        }
    }
}
