/*
 * Copies a text manifest resource from the calling assembly into a new temporary file and exposes
 * that file's path until disposal. The constructor first reads the whole resource into a string,
 * then writes it to a path from Path.GetTempFileName. Each phase records a caught failure and
 * rethrows it as one APException with APError.Fail that wraps the original. ToString and the
 * implicit string conversion return the path. Dispose or the finalizer deletes the file once,
 * ignoring deletion errors.
 */
using System;
using System.IO;
using System.Reflection;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Services
{

    public class TemporaryResourceFile : IDisposable
    {

        private string temporaryFilename;
        private bool disposed;

        public TemporaryResourceFile(string resourceName)
        {

            // These three locals are shared by both phases: catch blocks only record a message and
            // the exception, so each phase ends with a single wrapping throw instead of one throw
            // per catch.
            string exceptionMessage = null;
            Exception exception = null;
            string resourceContents = null;

            try
            {
                using (Stream stream = Assembly.GetCallingAssembly().GetManifestResourceStream(resourceName))
                {
                    // GetManifestResourceStream returns null for an unknown name rather than
                    // throwing, so a missing resource is reported here with APError.BadFile.
                    if (stream == null)
                        throw new APException("Resource not found.", APError.BadFile);
                    // The resource is handled as text: it is decoded to a string here and
                    // re-encoded by the StreamWriter below, so the file holds the text rather than
                    // a byte-for-byte copy.
                    using (StreamReader streamReader = new StreamReader(stream))
                        resourceContents = streamReader.ReadToEnd();
                }
            }
            catch (ArgumentNullException ex)
            {
                exceptionMessage = "Attempted to create a TemporaryResourceFile with a null resource!";
                exception = ex;
            }
            catch (ArgumentException ex)
            {
                exceptionMessage = "Bad argument while attempting to construct a TemporaryResourceFile.";
                exception = ex;
            }
            catch (FileLoadException ex)
            {
                exceptionMessage = "Resource " + resourceName + " could not be loaded.";
                exception = ex;
            }
            catch (FileNotFoundException ex)
            {
                exceptionMessage = "Resource " + resourceName + " was not found in assembly " + Assembly.GetCallingAssembly().GetName().FullName + ".";
                exception = ex;
            }
            catch (BadImageFormatException ex)
            {
                exceptionMessage = Assembly.GetCallingAssembly().GetName().FullName + " is not a valid assembly.";
                exception = ex;
            }
            catch (IOException ex)
            {
                exceptionMessage = "I/O error while attempting to load resource from assembly for a TemporaryResourceFile.";
                exception = ex;
            }
            catch (OutOfMemoryException ex)
            {
                exceptionMessage = "Not enough free memory to load resource from assembly to create a TemporaryResourceFile.";
                exception = ex;
            }

            // Reaching this throw means no temporary file has been created yet, since the second
            // phase has not started.
            if (exception != null)
                throw new APException(exceptionMessage, APError.Fail, exception);

            try
            {
                // GetTempFileName already creates an empty file. The field is assigned before the
                // write, so if the write fails the path is still recorded and the finalizer can
                // delete the file.
                temporaryFilename = Path.GetTempFileName();

                using (StreamWriter streamWriter = new StreamWriter(temporaryFilename))
                    streamWriter.Write(resourceContents);
            }
            catch (UnauthorizedAccessException ex)
            {
                exceptionMessage = "Don't have access to create a temporary file.";
                exception = ex;
            }
            catch (ArgumentNullException ex)
            {
                exceptionMessage = "The temporary filename generated was null.  This should NEVER happen.";
                exception = ex;
            }
            catch (ArgumentException ex)
            {
                exceptionMessage = "The temporary filename generated was empty or invalid.  This should NEVER happen.";
                exception = ex;
            }
            catch (DirectoryNotFoundException ex)
            {
                exceptionMessage = "The temporary file's directory was invalid.  This should NEVER happen.";
                exception = ex;
            }
            catch (PathTooLongException ex)
            {
                exceptionMessage = "The temporary file's path was too long.  This should NEVER happen.";
                exception = ex;
            }
            catch (IOException ex)
            {
                exceptionMessage = "An I/O error occured while attempting to open or write TemporaryResourceFile!";
                exception = ex;
            }
            catch (System.Security.SecurityException ex)
            {
                exceptionMessage = "Attempted to create a TemporaryResourceFile without the proper permission.";
                exception = ex;
            }
            catch (ObjectDisposedException ex)
            {
                exceptionMessage = "Could not write entire TemporaryResourceFile!";
                exception = ex;
            }
            catch (NotSupportedException ex)
            {
                exceptionMessage = "Could not write entire TemporaryResourceFile!";
                exception = ex;
            }

            if (exception != null)
                throw new APException(exceptionMessage, APError.Fail, exception);
        }

        public override string ToString()
        {
            // After disposal the path refers to a deleted file, so it is no longer handed out.
            if (disposed == true)
                throw new ObjectDisposedException("TemporaryResourceFile");
            return temporaryFilename;
        }

        /// <summary>
        /// Lets an instance be passed wherever a path string is expected. A null instance fails
        /// with NullReferenceException, and a disposed one with ObjectDisposedException.
        /// </summary>
        public static implicit operator string(TemporaryResourceFile temporaryResourceFile)
        {
            return temporaryResourceFile.ToString();
        }

        public void Dispose()
        {
            // Suppressing finalization after an explicit dispose keeps the finalizer from running
            // the same cleanup again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Checking the flag and the field makes repeated calls no-ops. Both the explicit and
            // the finalizer paths take this same route.
            if (disposed == false && temporaryFilename != null)
            {
                try
                {
                    // Every listed deletion failure is swallowed, so disposal never throws and a
                    // file that cannot be deleted is simply left behind.
                    File.Delete(temporaryFilename);
                }
                catch (ArgumentNullException) { }
                catch (ArgumentException) { }
                catch (DirectoryNotFoundException) { }
                catch (PathTooLongException) { }
                catch (IOException) { }
                catch (NotSupportedException) { }
                catch (UnauthorizedAccessException) { }
                temporaryFilename = null;
            }
            // Set even when no file was recorded, so ToString throws after any Dispose call.
            disposed = true;
        }

        ~TemporaryResourceFile()
        {
            // Runs only when Dispose was never called, so the file is still removed, but only when
            // the garbage collector finalizes the object.
            Dispose(false);
        }
    }

}
