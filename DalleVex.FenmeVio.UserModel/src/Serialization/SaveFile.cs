/*
 * Saves and loads a settings document as XML, with subclasses filling in the details. Save builds
 * the document through SerializeToXml, which writes a root element with a Version attribute and
 * then calls SerializeDetails. It checks the result against an embedded schema and writes it, with
 * header comments, to a temporary file in the target folder while a progress dialog runs. Only
 * then does it replace the target. Load copies the file through a reader/writer pipe into memory,
 * reads version and beta text from comments, upgrades the document with TransformToLatestVersion
 * and validates it. It then calls DeserializeFromXml, PostDeserialize and FileLoaded, and nodes
 * queued during a load are cleared when the load ends.
 */
namespace DalleVex.FenmeVio.UserModel.Serialization
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;
  using System.Xml;

  using API;

  using DalleVex.FenmeVio.State;
  using Facade = DalleVex.FenmeVio.State.Facade;
  using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
  using DalleVex.FenmeVio.UserModel.Properties;
  using DalleVex.FenmeVio.UserModel.Services;
  using static DalleVex.Common.InvokeServices;
  using DalleVex.Core;
  using DalleVex.Om.Common;
  using DalleVex.Om.StatebaseServices.ConcreteKinds;

  /// <summary>
  /// Subclasses supply the schema resource, file extension, header comment, root name, current
  /// version, detail writer and reader, and the upgrade steps. This class owns the file handling,
  /// progress reporting and validation.
  /// </summary>
  public abstract class SaveFile : MarshalByRefObject
  {
    /// <summary>
    /// Decides only whether the BetaMessage comment is written on save; loading detects beta files
    /// from that comment text, not from this flag.
    /// </summary>
    private readonly bool _isBeta;

    /// <summary>
    /// A load treats a file as beta only when one of its comments equals this text exactly, so
    /// changing it stops files saved with the old text from being recognised as beta.
    /// </summary>
    private const string BetaMessage = "This is an unsupported Beta version";

    protected SaveFile(bool isBeta)
    {
      _isBeta = isBeta;
    }

    protected abstract string SchemaName
    {
      get;
    }

    public abstract string FileExtension
    {
      get;
    }

    protected abstract string FileComment
    {
      get;
    }

    /// <summary>
    /// Called after the document has been upgraded and schema-validated; incomingFileVersion is the
    /// version read from the file before upgrading, not FileVersion.
    /// </summary>
    protected abstract void DeserializeFromXml
    (
      Facade.OmManager.ProjectConversionLogMessageHandler logMsgHandler,
      XmlDocument projectDoc,
      int incomingFileVersion,
      Action<int> progressDel
    );

    protected abstract string RootElementName
    {
      get;
    }

    protected abstract void SerializeDetails(XmlDocument projectDoc, XmlNode root);

    protected abstract int FileVersion
    {
      get;
    }

    /// <summary>
    /// Receives the document at its file version and must return it at FileVersion; the beta string
    /// is the version text from the file comment when the file was marked beta, else empty.
    /// </summary>
    protected abstract XmlDocument TransformToLatestVersion(int incomingFileVersion, XmlDocument validDocument, string telvirixBetaVersion, Action<int> progressDel, Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel);

    public void Save(string proposedFileName)
    {
      using (new WaitingCursor())
      {
        // The name is cleaned first, then FileExtension is appended unless the name already ends
        // with it, compared ignoring case. With extension xml, "proj.XML" stays as it is but
        // "proj.txt" becomes "proj.txt.xml".
        var newFileName = FilePath.GetCleanFileName(proposedFileName);
        var extension = System.IO.Path.GetExtension(newFileName);
        var desiredExtension = String.Format(".{0}", FileExtension);

        const string TEMP_PROJECT_FILE = "__TelviRixProject";
        if (String.IsNullOrEmpty(extension) || (String.Compare(extension, desiredExtension, true) != 0))
        {
          newFileName += desiredExtension;
        }

        // The temporary name takes the extension from the proposed name, not from the final name.
        // For "proj" saved with extension "x" it is "__TelviRixProject" with no extension.
        var tempProjectFile = String.Intern(String.Format("{0}{1}", TEMP_PROJECT_FILE, extension));
        // The temporary file sits in the same folder as the target, so the final move happens
        // within that folder.
        var tempFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(newFileName), System.IO.Path.GetFileName(tempProjectFile));

        try
        {
          // A read-only target is rejected before any work is done; the
          // UnauthorizedAccessException is mapped below to the write-access error.
          if (File.Exists(newFileName) &&
              (File.GetAttributes(newFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
          {
            throw new UnauthorizedAccessException();
          }

          // The write runs as a blocking action with a progress dialog; an exception raised inside
          // it is stored on the action and rethrown here so the catch clauses below handle it.
          using (var action = BlockingActionFactory.CreateBlockingAction
          (
            progressEventHandler => WriteFileWithProgressReporting(newFileName, tempFileName, progressEventHandler),
            true
          ))
          {
            action.ActionName = "SaveFileProgressDialog";
            action.Start();
            if (action.Exception != null)
            {
              throw action.Exception;
            }
          }

          // The existing target is deleted only after the temporary file was fully written and
          // validated, so a failed or cancelled save leaves any existing file untouched.
          if (File.Exists(newFileName))
          {
            File.Delete(newFileName);
          }

          File.Move(tempFileName, newFileName);

          FileSaved(newFileName);
        }
        catch (CancelException)
        {
          // do nothing
        }
        catch (UnauthorizedAccessException ex)
        {
          // An exception thrown from one catch clause is not caught by the later clauses, so this
          // mapped error reaches the caller unchanged rather than being rewrapped as an unexpected
          // error.
          throw ApiExtensions.MakeException(APError.UserModelServices_WriteAccessToFolderDenied, ex);
        }
        catch (Exception ex)
        {
          throw ApiExtensions.MakeException(APError.UserModelServices_UnexpectedErrorWritingDalleVexProjectFile, ex);
        }
        finally
        {
          // Removes the temporary file after a cancel or failure; after a successful move it no
          // longer exists and nothing happens.
          DeleteTempSavedFile(tempFileName);
        }
      }
    }

    private static void DeleteTempSavedFile(string tempFileName)
    {
      if (File.Exists(tempFileName))
      {
        File.Delete(tempFileName);
      }
    }

    /// <summary>
    /// Creates any missing folders, reports 0%, builds and validates the document, and streams it
    /// to the temporary file, not to the target.
    /// </summary>
    private void WriteFileWithProgressReporting(string newFileName, string tempFileName, MeasurementProgressEventHandler progressEventHandler)
    {
      var parentFolder = Path.GetDirectoryName(newFileName);
      // Walks down from the path root and creates each missing level in turn; for C:\a\b with only
      // C:\ present, it creates a and then b inside it.
      if (parentFolder.Length > 0 && !Directory.Exists(parentFolder))
      {
        var path = Path.GetPathRoot(parentFolder);
        var sb = new StringBuilder(parentFolder.Substring(path.Length));
        var subFolderNames = sb.ToString().Split('\\');
        sb = new StringBuilder(path);
        for (var i = 0; i < subFolderNames.Length; i++)
        {
          sb.Append(Path.DirectorySeparatorChar + subFolderNames[i]);
          if (!Directory.Exists(sb.ToString()))
          {
            Directory.CreateDirectory(sb.ToString());
          }
        }
      }

      var message = string.Format(UserModelResources.SavingProgress, newFileName);
      progressEventHandler(0, message);

      var projectDoc = SerializeToXml();

      // try to validate here in case we come up with a defective xml doc
      using (var schemaFile = new TemporaryResourceFile(SchemaName))
      {
        try
        {
          // On a schema failure the invalid document is saved as validateError.xml in the temp
          // folder and the exception is rethrown, so no temporary project file is written.
          XmlValidator.ValidateSchema(projectDoc, schemaFile);
        }
        catch (Exception)
        {
          var errorFile = Path.Combine(Path.GetTempPath(), "validateError.xml");
          projectDoc.Save(errorFile);
          throw;
        }
      }

      // The progress message built above is reused for every percentage reported while writing.
      WriteXmlDocument(tempFileName, projectDoc, progressEventHandler, message);
    }

    /// <summary>
    /// Overridable so a subclass can write elsewhere; the default creates the file or overwrites an
    /// existing one.
    /// </summary>
    protected virtual void WriteXmlDocument(string savedFileName, XmlDocument projectDoc, MeasurementProgressEventHandler progressEventHandler, string progressMessage)
    {
      using (var newFileStream = new FileStream(savedFileName, FileMode.Create))
      {
        WriteXmlDocumentToStream(newFileStream, projectDoc, progressEventHandler, progressMessage);
      }
    }

    protected void WriteXmlDocumentToStream(Stream stream, XmlDocument projectDoc, MeasurementProgressEventHandler progressEventHandler, string progressMessage)
    {
      WriteFile(stream, projectDoc, progressEventHandler, progressMessage);
    }

    protected virtual void FileSaved(string newFileName)
    {
      // do nothing
    }

    /// <summary>
    /// Writes an element, its attributes and its children recursively. Text children with content
    /// are written as strings, and any other child is written as an element. currentNodeIndex
    /// counts every descendant visited; divided by the total from GetChildNodeCount, it gives the
    /// percentage reported after each child.
    /// </summary>
    protected virtual void WriteXmlNodeToFile
    (
      XmlNode node,
      XmlWriter writer,
      int totalNodes,
      ref int currentNodeIndex,
      string progressMessage,
      MeasurementProgressEventHandler progressEventHandler
    )
    {
      writer.WriteStartElement(node.Name);
      if (node.Attributes != null)
      {
        for (var i = 0; i < node.Attributes.Count; i++)
        {
          writer.WriteAttributeString(node.Attributes[i].Name, node.Attributes[i].Value);
        }
      }

      foreach (XmlNode child in node.ChildNodes)
      {
        currentNodeIndex++;
        if (child.NodeType == XmlNodeType.Text)
        {
          if (!String.IsNullOrEmpty(child.Value))
          {
            writer.WriteString(child.Value);
          }
        }
        else
        {
          WriteXmlNodeToFile(child, writer, totalNodes, ref currentNodeIndex, progressMessage, progressEventHandler);
        }

        progressEventHandler(100.0 * currentNodeIndex / totalNodes, progressMessage);
      }

      writer.WriteEndElement();
    }

    /// <summary>
    /// Counts all descendants, not just direct children: a root with two children that each hold
    /// one text node gives 4.
    /// </summary>
    private static int GetChildNodeCount(XmlNode node)
    {
      var result = 0;
      foreach (XmlNode child in node.ChildNodes)
      {
        result++;
        result += GetChildNodeCount(child);
      }

      return result;
    }

    private void WriteFile(Stream stream, XmlDocument projectDoc, MeasurementProgressEventHandler progressEventHandler, string progressMessage)
    {
      // Writes with one-space indentation; a null encoding makes XmlTextWriter write UTF-8 without
      // an encoding attribute.
      var writer = new XmlTextWriter(stream, null)
      {
        Formatting = Formatting.Indented,
        Indentation = 1,
        IndentChar = ' '
      };

      writer.WriteStartDocument();

      // Header comments come before the root: the file comment, the save time with the application
      // name and version, and the beta marker when it is set. Load takes the text after "version "
      // from these comments.
      projectDoc.CreateComment(FileComment).WriteTo(writer);
      projectDoc.CreateComment(
        "Saved " +
        DateTime.Now.ToString("G", null) +
        " from \"" + UserModelServices.ApplicationName + "\" version " +
        UserModelServices.ApplicationVersion).WriteTo(writer);
      if (_isBeta)
      {
        projectDoc.CreateComment(BetaMessage).WriteTo(writer);
      }

      var root = projectDoc.DocumentElement;
      // The root element and its attributes are written here directly, so WriteXmlNodeToFile only
      // handles the nodes below it.
      writer.WriteStartElement(root.Name);
      foreach (XmlAttribute att in root.Attributes)
      {
        writer.WriteAttributeString(att.Name, att.Value);
      }

      // go through all child nodes and write out
      var total = GetChildNodeCount(root);
      var current = 0;
      foreach (XmlNode child in root.ChildNodes)
      {
        current++;
        WriteXmlNodeToFile(child, writer, total, ref current, progressMessage, progressEventHandler);
      }

      // end the root node
      writer.WriteEndElement();
      writer.WriteEndDocument();
      writer.Close();
    }

    /// <summary>
    /// Throws FileNotFoundException for a missing file; otherwise it returns the conversion log
    /// messages collected during the load.
    /// </summary>
    public List<String> Load(string fileToLoad)
    {
      // Make sure fileToLoad exists.
      if (!File.Exists(fileToLoad))
      {
        throw new FileNotFoundException(fileToLoad);
      }

      using (new WaitingCursor())
      {
        Deserialize(fileToLoad, out var messages);

        return messages;
      }
    }

    /// <summary>
    /// Filled by subclasses through AddXmlNodeToPostDeserializeList during a load, passed to
    /// PostDeserialize, and cleared when Deserialize finishes, whether or not the load succeeded.
    /// </summary>
    private readonly List<XmlNode> nodeListForPostDeserialize = new List<XmlNode>();

    private void Deserialize(string filename, out List<string> messages)
    {
      using (new WaitingCursor())
      {
        var msgs = new List<string>();
        // Conversion warnings are appended to msgs, which becomes the out value only when the load
        // succeeds.
        var logMsgHandler = new Facade.OmManager.ProjectConversionLogMessageHandler(msgs.Add);

        try
        {
          using (var action = BlockingActionFactory.CreateBlockingAction
          (
            progress => LoadFileWithProgressReporting(filename, logMsgHandler, progress), true
          ))
          {
            action.ActionName = "LoadFileProgressDialog";
            action.Start();
            if (action.Exception != null)
            {
              throw action.Exception;
            }
          }
        }
        catch (CancelException)
        {
          // Cancellation propagates unchanged and does not call LoadAborted.
          throw;
        }

        catch (APException)
        {
          // API errors, including invalid or future version errors, first call the LoadAborted
          // hook and are then rethrown as they are.
          LoadAborted();
          throw;
        }
        catch (Exception ex)
        {
          // Any other failure is wrapped as a read error that names the file.
          throw ApiExtensions.MakeException(APError.UserModelServices_UnexpectedErrorReadingDalleVexProjectFile, ex, filename);
        }
        finally
        {
          // Clear the nodes collected for post-deserialization.
          nodeListForPostDeserialize.Clear();
        }

        messages = msgs;
      }
    }

    private void LoadFileWithProgressReporting(string filename, Facade.OmManager.ProjectConversionLogMessageHandler logMsgHandler, MeasurementProgressEventHandler progressEventHandler)
    {
      var progressMessage = string.Format(UserModelResources.LoadingProgress, filename);
      progressEventHandler(0, progressMessage);

      // Holds the last percent reported while reading and upgrading. DeserializeFromXml's own
      // progress values are ignored, and this percent is re-reported with the loading message
      // instead.
      var localPercent = 0.0;
      var projDoc = GetCurrentVersionDocument(filename, (percent, message) =>
      {
        localPercent = percent;
        progressEventHandler?.Invoke(percent, message);
      }, logMsgHandler, out var oldFileVersion);

      DeserializeFromXml(logMsgHandler, projDoc, oldFileVersion, progressValue => progressEventHandler(localPercent, progressMessage));


      // PostDeserialize runs only after DeserializeFromXml has finished, so it sees every node
      // queued during deserialization.
      PostDeserialize(nodeListForPostDeserialize);
      progressEventHandler(83, progressMessage);

      FileLoaded(filename);
    }

    protected virtual void FileLoaded(string filename)
    {
      // do nothing
    }

    protected virtual void LoadAborted()
    {
      // do nothing
    }

    protected virtual void MoveXmlContentFromReaderToWriter
    (
      string elementName,
      XmlReader reader,
      XmlWriter writer,
      MeasurementProgressEventHandler progressEventHandler,
      string fileName
    )
    {
      writer.WriteNode(reader, true);
    }

    /// <summary>
    /// Overridable so a subclass can supply the XML from another source; the default opens the file
    /// read-only.
    /// </summary>
    protected virtual Stream GetXmlStreamForDeserialize(string projectFileName)
    {
      // Get a stream to the project file.
      return new FileStream(projectFileName, FileMode.Open, FileAccess.Read);
    }

    /// <summary>
    /// Builds the in-memory document. Each node the loop reaches is copied to a writer over a
    /// MemoryStream, except comments, which are only scanned for the version text and the beta
    /// marker. The buffered XML is then loaded, passed to PreTransformXmlDocument, upgraded, and
    /// validated against the schema, which throws on failure.
    /// </summary>
    internal XmlDocument GetCurrentVersionDocument
    (
      string projectFileName,
      MeasurementProgressEventHandler progressEventHandler,
      Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel, out int incomingFileVersion
    )
    {
      // Create a new XMLDocument. This is the doc we will eventually return
      var doc = new XmlDocument();

      // Create the XmlReaderSettings.
      var readerSettings = new XmlReaderSettings();

      // Enable close input.
      readerSettings.CloseInput = true;

      var isBeta = false;
      var telvirixVersion = String.Empty;

      using (var pipe = new MemoryStream())
      {
        var writerSettings = new XmlWriterSettings();
        // Keeps the pipe open after the writer is disposed so it can be rewound and loaded below.
        writerSettings.CloseOutput = false;
        writerSettings.Indent = true;
        using (var writer = XmlWriter.Create(pipe, writerSettings))
        {
          using (var newFileStream = GetXmlStreamForDeserialize(projectFileName))
          {
            // Create a XmlReader.
            using (var reader = XmlReader.Create(newFileStream, readerSettings))
            {
              // Use a do..while loop because we have already indented past the start of the file.
              if (reader.Read())
              {
                // A do..while loop is used because the first Read has already positioned the
                // reader on the first node.
                do
                {
                  switch (reader.NodeType)
                  {
                    case XmlNodeType.Comment:
                      {
                        var fileComment = reader.Value;
                        // Any comment containing "version " sets the version text to everything
                        // after it, and the last such comment wins. A Saved comment ending in
                        // version 3.2 gives "3.2".
                        var versionIndex = fileComment.IndexOf("version ");
                        if (versionIndex != -1)
                        {
                          telvirixVersion = fileComment.Substring(versionIndex + "version ".Length);
                        }

                        if (fileComment == BetaMessage)
                        {
                          isBeta = true;
                        }

                        // Comments the loop reaches are skipped, not copied, so the loaded
                        // document has no header comments.
                        reader.Read();
                      }

                      break;
                    case XmlNodeType.Element:
                      {
                        var elementName = reader.LocalName;

                        writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                        writer.WriteAttributes(reader, true);
                        // An empty element is closed at once. Otherwise the reader moves to the
                        // first child and the mover copies content; by default that is one child
                        // node with its subtree, and the loop handles the rest.
                        if (reader.IsEmptyElement)
                        {
                          writer.WriteEndElement();
                          reader.Read();
                        }
                        else
                        {
                          reader.Read();
                          MoveXmlContentFromReaderToWriter(elementName, reader, writer, progressEventHandler, projectFileName);
                        }
                      }

                      break;
                    case XmlNodeType.EndElement:
                      // Each closing tag the loop reaches ends the element most recently opened by
                      // the element case.
                      writer.WriteFullEndElement();
                      reader.Read();
                      break;
                    default:
                      writer.WriteNode(reader, true);
                      break;
                  }

                  // Flushing after each node keeps the buffered output in step with what has been
                  // read.
                  writer.Flush();
                } while (!reader.EOF);
              }
            }
          }
        }

        // The pipe is rewound so the document loads from the start of the buffered XML.
        pipe.Position = 0;

        doc.Load(pipe);
      }

      PreTransformXmlDocument(doc);

      // Reads the version from the document, upgrades it, and reports the version the file had
      // before upgrading.
      doc = GetCurrentVersionDocument(doc, isBeta, telvirixVersion, progressEventHandler, projectFileName, transformWarningDel, out incomingFileVersion);

      using (var schemaFile = new TemporaryResourceFile(SchemaName))
      {
        XmlValidator.ValidateSchema(doc, schemaFile);
      }

      return doc;
    }

    protected virtual void PreTransformXmlDocument(XmlDocument doc)
    {
      // do nothing
    }

    protected void AddXmlNodeToPostDeserializeList(XmlNode node)
    {
      this.nodeListForPostDeserialize.Add(node);
    }

    protected virtual void PostDeserialize(IEnumerable<XmlNode> nodeList)
    {
      // by default do nothing
    }

    /// <summary>
    /// Requires a Version attribute on the root element; a missing or unparsable value becomes an
    /// InvalidProjectVersion error.
    /// </summary>
    private XmlDocument GetCurrentVersionDocument
    (
      XmlDocument validDocument,
      bool isBetaVersion,
      string telvirixVersion,
      MeasurementProgressEventHandler progressDel,
      string fileName,
      Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel, out int incomingFileVersion
    )
    {
      var documentHasVersionAttribute = validDocument.DocumentElement.HasAttribute("Version");

      if (documentHasVersionAttribute)
      {
        var fileVersionNumber = validDocument.DocumentElement.Attributes["Version"].Value;
        try
        {
          incomingFileVersion = ParseFileVersionNumber(fileVersionNumber);
        }
        catch (ArgumentException ex)
        {
          throw ApiExtensions.MakeException(APError.UserModelServices_InvalidProjectVersion, ex);
        }

        // Upgrade progress is reported with a transforming-file message built from the file name.
        return EnsureLatestVersion(validDocument, isBetaVersion, telvirixVersion, incomingFileVersion, (progress =>
        {
          var message = String.Format(UserModelResources.TransformingFileToCurrentVersion, fileName);
          progressDel(progress, message);
        }), transformWarningDel);
      }

      throw ApiExtensions.MakeException(APError.UserModelServices_InvalidProjectVersion);
    }

    /// <summary>
    /// Plain integers are used as they are, so "11" gives 11. Dotted values keep only the minor
    /// part, so "1.7" gives 7. Every parse failure becomes ArgumentException, so the caller needs
    /// only one catch.
    /// </summary>
    private static int ParseFileVersionNumber(string fileVersionNumber)
    {
      if (string.IsNullOrEmpty(fileVersionNumber))
      {
        throw new ArgumentException("Project file version number cannot be null or empty!");
      }

      if (!fileVersionNumber.Contains("."))
      {
        int versionNumber;
        if (!int.TryParse(fileVersionNumber, out versionNumber))
        {
          throw new ArgumentException("Project file version number did not parse correctly!");
        }

        return versionNumber;
      }

      Version version;
      try
      {
        version = new Version(fileVersionNumber);
      }
      catch (ArgumentOutOfRangeException ex) { throw new ArgumentException("Project file version number is malformed!", ex); }
      catch (ArgumentException ex) { throw new ArgumentException("Project file version number is malformed!", ex); }
      catch (FormatException ex) { throw new ArgumentException("Project file version number is malformed!", ex); }
      catch (OverflowException ex) { throw new ArgumentException("Project file version number is malformed!", ex); }

      return version.Minor;
    }

    protected XmlElement CreateRootElement(XmlDocument projectDoc)
    {
      var result = projectDoc.CreateElement(RootElementName);

      SetRootElementAttributes(result);

      return result;
    }

    /// <summary>
    /// Writes the integer FileVersion, which a later load reads back through the integer branch of
    /// ParseFileVersionNumber.
    /// </summary>
    protected virtual void SetRootElementAttributes(XmlElement root)
    {
      root.SetAttribute("Version", FileVersion.ToString());
    }

    protected XmlDocument SerializeToXml()
    {
      // create the document for storage
      var projectDoc = new XmlDocument();

      // create the root element
      var root = CreateRootElement(projectDoc);
      // The root is attached before SerializeDetails runs, so subclasses add their content under a
      // root that is already part of the document.
      projectDoc.AppendChild(root);

      SerializeDetails(projectDoc, root);

      return projectDoc;
    }

    /// <summary>
    /// By default a file newer than FileVersion is refused and an equal or older one passes. An
    /// override that accepts newer files gets them back unconverted from EnsureLatestVersion.
    /// </summary>
    protected virtual bool CheckFileVersionIsCompatible(XmlDocument doc, Int32 incomingFileVersion)
    {
      if (incomingFileVersion > FileVersion)
      {
        return false;
      }
      return true;
    }

    private XmlDocument EnsureLatestVersion
    (
      XmlDocument validDocument,
      bool isBetaVersion,
      string telvirixVersion,
      Int32 incomingFileVersion,
      Action<int> progressDel,
      Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel
    )
    {
      if (!CheckFileVersionIsCompatible(validDocument, incomingFileVersion))
      {
        // The error carries the version text read from the file comments, which is empty if no
        // comment contained "version ".
        throw ApiExtensions.MakeException(APError.StateVariableBase_CannotDeserializeFutureFileVersion, (Exception)null, telvirixVersion);
      }

      if (incomingFileVersion > FileVersion)
      {
        return validDocument; // We aren't going to back-convert
      }

      // The version text is passed only for beta files; for other files an empty string is passed.
      return TransformToLatestVersion(incomingFileVersion, validDocument, isBetaVersion ? telvirixVersion : String.Empty, progressDel, transformWarningDel);
    }
  }
}
